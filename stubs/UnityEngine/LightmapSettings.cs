// Stand-in for the Unity engine: the scene's lightmaps, held as set.
namespace UnityEngine
{
    public static class LightmapSettings
    {
        public static LightmapData[] lightmaps { get; set; } = new LightmapData[0];
        public static LightmapsMode lightmapsMode { get; set; }
    }
}
