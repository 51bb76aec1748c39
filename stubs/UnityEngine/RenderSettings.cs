// Stand-in for the Unity engine: the scene's render settings, held as set.
using UnityEngine.Rendering;

namespace UnityEngine
{
    /// <summary>
    /// Values are only stored here; unlike in Unity, setting them changes no rendering.
    /// </summary>
    public static class RenderSettings
    {
        public static bool fog { get; set; }
        public static FogMode fogMode { get; set; } = FogMode.ExponentialSquared;
        public static Color fogColor { get; set; } = Color.gray;
        public static float fogStartDistance { get; set; }
        public static float fogEndDistance { get; set; } = 300f;
        public static AmbientMode ambientMode { get; set; }
        public static Color ambientLight { get; set; }
        public static float ambientIntensity { get; set; } = 1f;
        public static Material skybox { get; set; }
    }
}
