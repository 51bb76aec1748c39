// Stand-in for the Unity engine: the screen, with no display behind it. It has the size it was
// last set to (SetResolution, from the start or the game), 1280x720 until then; its DPI is unknown (0).
namespace UnityEngine
{
    public static class Screen
    {
        private static Resolution s_resolution = new Resolution { width = 1280, height = 720, refreshRate = 60 };

        public static int width => s_resolution.width;
        public static int height => s_resolution.height;
        public static Resolution currentResolution => s_resolution;
        public static float dpi { get; set; }

        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.Portrait;
        public static bool autorotateToPortrait { get; set; } = true;
        public static bool autorotateToPortraitUpsideDown { get; set; } = true;
        public static bool autorotateToLandscapeLeft { get; set; } = true;
        public static bool autorotateToLandscapeRight { get; set; } = true;

        public static void SetResolution(int width, int height, bool fullscreen, int preferredRefreshRate)
        {
            s_resolution = new Resolution { width = width, height = height, refreshRate = preferredRefreshRate };
        }
    }
}
