// Stand-in for the Unity engine: scene loading (UnityEngine.SceneManagement). The host builds each scene.
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single }

    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        static Scene active;

        /// <summary>Raised at the start of the frame after a load was asked for: the host builds the scene here.</summary>
        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;

        public static void LoadScene(string sceneName) => LoadScene(sceneName, LoadSceneMode.Single);

        public static void LoadScene(string sceneName, LoadSceneMode mode) => Engine.pendingScene = sceneName;

        public static Scene GetActiveScene() => active;

        internal static void Loaded(string sceneName)
        {
            active = new Scene { name = sceneName };
            sceneLoaded?.Invoke(active, LoadSceneMode.Single);
        }

        internal static void Clear()
        {
            active = default;
            sceneLoaded = null;
        }
    }
}
