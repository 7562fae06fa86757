// Stand-in for Unity's Time: the frame loop's simulated clock.
namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        /// <summary>
        /// These follow timeScale here, unlike Unity's unscaled clock.
        /// </summary>
        public static float unscaledDeltaTime => deltaTime;
        public static float unscaledTime => time;
        public static float realtimeSinceStartup => time;
        public static float timeSinceLevelLoad => time;
        public static float timeScale { get; set; } = 1f;
        public static int frameCount { get; private set; }

        internal static void Advance(float dt)
        {
            deltaTime = dt * timeScale;
            time += deltaTime;
            frameCount++;
        }
        internal static void Reset() { time = 0; deltaTime = 0; frameCount = 0; timeScale = 1f; }
    }
}
