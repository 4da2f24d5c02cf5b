// Stand-in for the Unity engine's Time: advances by the fixed step the Player sets, once per frame.
namespace UnityEngine
{
    public static class Time
    {
        internal static float s_step = 1f / 30f;
        static float s_timeScale = 1f;

        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float unscaledTime { get; internal set; }
        public static float unscaledDeltaTime { get; internal set; }
        public static float fixedTime { get; internal set; }
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float realtimeSinceStartup => unscaledTime;
        public static int frameCount { get; internal set; }

        public static float timeScale
        {
            get { return s_timeScale; }
            set { s_timeScale = value < 0 ? 0 : value; }
        }
    }
}
