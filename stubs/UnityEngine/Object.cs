// Stand-in for the Unity engine's object model (Object, GameObject, Component, MonoBehaviour,
// Transform). Unity itself is not rebuilt: this holds only what the game's scripts, the scene list,
// the example and the tests use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// No == operator is defined here, so a destroyed object still compares unequal to null;
    /// Unity's Object reports destroyed objects as null.
    /// </summary>
    public class Object
    {
        public virtual string name { get; set; }

        public static void Destroy(Object obj)
        {
            Destroy(obj, 0f);
        }

        /// <summary>Falls due at the end of the frame in which the delay is over.</summary>
        public static void Destroy(Object obj, float t)
        {
            Engine.destroys.Add((obj, Engine.time + t));
        }

        /// <summary>
        /// The cast makes a Component argument throw InvalidCastException; Unity accepts a
        /// component and keeps its GameObject.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).kept = true;
        }

        /// <summary>Clones the original's object and components; the clone is active.</summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = (original as Component)?.gameObject ?? (GameObject)(Object)original;
            GameObject clone = new GameObject(source.name + "(Clone)") { tag = source.tag };
            // Only the source's own components are shallow copied, skipping its Transform, and the
            // rotation is ignored; Unity also clones the children and applies the rotation.
            foreach (Component component in source.components.Skip(1))
            {
                clone.Attach(component.Copy());
            }
            clone.transform.position = position;
            return original is Component ? (T)(Object)clone.GetComponent(original.GetType()) : (T)(Object)clone;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return (T)FindObjectOfType(typeof(T));
        }

        public static Object FindObjectOfType(Type type)
        {
            return Engine.objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent(type)).FirstOrDefault(c => c != null);
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal readonly List<Component> components = new List<Component>();
        internal bool destroyed;
        internal bool kept;
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            Attach(new Transform());
            Engine.objects.Add(this);
        }

        public Transform transform => (Transform)components[0];
        public bool activeSelf => active;
        public bool activeInHierarchy => active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            active = value;
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)GetComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            return components.FirstOrDefault(type.IsInstanceOfType);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            return (T)Attach(new T());
        }

        internal Component Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        /// <summary>Destroys this object and its children at once.</summary>
        internal void Remove()
        {
            destroyed = true;
            Engine.objects.Remove(this);
            foreach (GameObject child in Engine.objects.Where(o => o.transform.parent == transform).ToList())
            {
                child.Remove();
            }
        }

        /// <summary>
        /// An undefined tag just finds nothing here, unlike Unity, which throws.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag)
        {
            return Engine.objects.FirstOrDefault(o => o.activeInHierarchy && o.tag == tag);
        }

        /// <summary>
        /// Matches names only; Unity's Find also takes a path with slashes.
        /// </summary>
        public static GameObject Find(string name)
        {
            return Engine.objects.FirstOrDefault(o => o.activeInHierarchy && o.name == name);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public override string name
        {
            get => gameObject.name;
            set => gameObject.name = value;
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        internal Component Copy()
        {
            return (Component)MemberwiseClone();
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Transform parent;

        /// <summary>No rotation is modelled, so local and world directions are the same.</summary>
        public Vector3 TransformDirection(Vector3 direction)
        {
            return direction;
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public void StartCoroutine(IEnumerator routine)
        {
            Engine.Resume(this, routine);
        }
    }
}
