// Stand-in for the Unity engine: the kinds of lightmaps.
namespace UnityEngine
{
    public enum LightmapsMode
    {
        NonDirectional = 0,
        CombinedDirectional = 1,
    }
}
