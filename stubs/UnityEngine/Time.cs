// Stand-in for the Unity engine: frame time, advanced by Host.Step.
using System.Diagnostics;

namespace UnityEngine
{
    public static class Time
    {
        static readonly Stopwatch s_Clock = Stopwatch.StartNew();

        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float unscaledTime { get; internal set; }
        public static float unscaledDeltaTime { get; internal set; }
        public static float smoothDeltaTime { get; internal set; }
        public static float timeSinceLevelLoad => time - levelLoadTime;
        public static float fixedTime { get; internal set; }
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float maximumDeltaTime { get; set; } = 0.3333333f;
        public static float timeScale { get; set; } = 1f;
        public static int frameCount { get; internal set; }
        public static int renderedFrameCount => frameCount;
        public static int captureFramerate { get; set; }
        public static float realtimeSinceStartup => (float)s_Clock.Elapsed.TotalSeconds;

        internal static float levelLoadTime;

        /// <summary>
        /// Advance ignores captureFramerate, unlike Unity, where a nonzero captureFramerate fixes
        /// each frame's time step at 1/captureFramerate seconds.
        /// </summary>
        internal static void Advance(float seconds)
        {
            unscaledDeltaTime = seconds;
            unscaledTime += seconds;
            deltaTime = System.Math.Min(seconds, maximumDeltaTime) * timeScale;
            time += deltaTime;
            smoothDeltaTime = frameCount == 0 ? deltaTime : smoothDeltaTime + (deltaTime - smoothDeltaTime) * 0.2f;
            frameCount++;
        }
    }
}
