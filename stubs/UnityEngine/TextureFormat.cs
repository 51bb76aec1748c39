// Stand-in for the Unity engine: the formats of a texture.
namespace UnityEngine
{
    public enum TextureFormat
    {
        RGBA4444 = 13,
        RGB565 = 7,
        DXT1 = 10,
        DXT5 = 12,
        PVRTC_RGB4 = 32,
        PVRTC_RGBA4 = 33,
        ETC_RGB4 = 34,
        ETC2_RGB = 45,
        ETC2_RGBA1 = 46,
        ETC2_RGBA8 = 47,
        DXT1Crunched = 28,
        DXT5Crunched = 29,
    }
}
