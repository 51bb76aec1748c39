// Stand-in for the Unity engine: the quality settings, held as set.
namespace UnityEngine
{
    public static class QualitySettings
    {
        public static float shadowDistance { get; set; } = 150f;

        public static void SetQualityLevel(int index, bool applyExpensiveChanges) => s_level = index;

        private static int s_level;
    }
}
