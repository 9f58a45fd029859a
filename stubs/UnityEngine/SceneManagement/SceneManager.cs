// Stand-in for the Unity engine (UnityEngine.SceneManagement): a load takes effect at the end of the
// frame, when the host builds the named scene.
using System;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public enum LoadSceneMode
    {
        Single,
    }

    public static class SceneManager
    {
        // After the scene's objects are made (and their Awake has run), before any of them starts.
        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        public static void LoadScene(string sceneName)
        {
            Engine.pending_scene = sceneName;
        }

        internal static void loaded(string scene_name)
        {
            if (sceneLoaded == null) return;
            foreach (Action<Scene, LoadSceneMode> handler in sceneLoaded.GetInvocationList())
            {
                Engine.run(() => handler(new Scene { name = scene_name }, LoadSceneMode.Single));
            }
        }

        internal static void reset()
        {
            sceneLoaded = null;
        }
    }
}
