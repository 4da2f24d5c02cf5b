// Stand-in for the Unity engine's SceneManagement: a scene is one GameObject carrying the MonoBehaviour class of the scene's name.
using UnityEngine.StandIn;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single = 0,
        Additive = 1
    }

    public struct Scene
    {
        internal string m_name;

        public string name => m_name;
        public bool isLoaded => m_name != null;
        public bool IsValid() => m_name != null;
        public override string ToString() => m_name;
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene() => new Scene { m_name = Runtime.ActiveScene };

        public static void LoadScene(string sceneName) { Runtime.RequestScene(sceneName, LoadSceneMode.Single); }
        public static void LoadScene(string sceneName, LoadSceneMode mode) { Runtime.RequestScene(sceneName, mode); }
    }
}
