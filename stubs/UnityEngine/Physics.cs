// Stand-in for Unity's physics: a CharacterController that moves on a flat ground at y = 0, and
// box triggers. A BoxCollider whose box the controller's position enters sends OnTriggerEnter to
// the controller's scripts, once per entry.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Collider : Component
    {
    }

    /// <summary>A box of this size, centred on its object.</summary>
    public class BoxCollider : Collider
    {
        public Vector3 size = new Vector3(1, 1, 1);

        internal bool Contains(Vector3 point)
        {
            Vector3 c = transform.position;
            return Math.Abs(point.x - c.x) <= size.x / 2 && Math.Abs(point.y - c.y) <= size.y / 2 && Math.Abs(point.z - c.z) <= size.z / 2;
        }
    }

    public class CharacterController : Collider
    {
        readonly HashSet<BoxCollider> inside = new HashSet<BoxCollider>();

        public bool isGrounded { get; private set; }

        public void Move(Vector3 motion)
        {
            Vector3 position = transform.position + motion;
            isGrounded = position.y <= 0;
            if (isGrounded)
            {
                position.y = 0;
            }
            transform.position = position;

            List<BoxCollider> boxes = Engine.objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<BoxCollider>()).Where(b => b != null).ToList();
            inside.RemoveWhere(b => !boxes.Contains(b) || !b.Contains(position));
            foreach (BoxCollider box in boxes)
            {
                if (box.Contains(position) && inside.Add(box))
                {
                    foreach (MonoBehaviour script in gameObject.components.OfType<MonoBehaviour>().ToList())
                    {
                        Engine.Send(script, "OnTriggerEnter", box);
                    }
                }
            }
        }
    }
}
