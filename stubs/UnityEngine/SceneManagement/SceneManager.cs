// Stand-in for Unity's SceneManager: a load takes effect at the end of the frame; objects not
// kept by DontDestroyOnLoad are destroyed, then sceneLoaded fires, where the host builds the
// scene's objects. Build indices follow the order in which scenes are first loaded.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        static readonly List<string> build = new List<string>();
        static string pending;
        static Scene active;

        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene()
        {
            return active;
        }

        public static void LoadScene(string sceneName)
        {
            pending = sceneName;
        }

        public static void LoadScene(int sceneBuildIndex)
        {
            pending = build[sceneBuildIndex];
        }

        internal static void FinishLoad()
        {
            if (pending == null)
            {
                return;
            }
            string name = pending;
            pending = null;
            foreach (GameObject go in GameObject.all.ToArray())
            {
                if (go.transform.parent == null && !go.persistent)
                {
                    go.DestroyTree();
                }
            }
            if (!build.Contains(name))
            {
                build.Add(name);
            }
            active = new Scene { name = name, buildIndex = build.IndexOf(name) };
            Debug.Log("Scene " + name + " loaded");
            sceneLoaded?.Invoke(active, LoadSceneMode.Single);
        }

        internal static void Reset()
        {
            build.Clear();
            pending = null;
            active = default(Scene);
            sceneLoaded = null;
        }
    }
}
