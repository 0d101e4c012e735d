// Stand-in for Unity's scene loading: the old scene's objects are destroyed (but those kept with
// DontDestroyOnLoad) and the new scene's objects are built by Scenes.Build, in place of scene files.
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        static Scene active;

        public static Scene GetActiveScene() => active;

        public static void LoadScene(string sceneName)
        {
            foreach (GameObject gameObject in Engine.objects.Where(o => !o.kept).ToList())
            {
                gameObject.Remove();
            }
            active = new Scene { name = sceneName };
            Scenes.Build(sceneName);
        }
    }
}
