// Stand-in for the Unity engine: how far textures whose sides are not powers of two are supported.
namespace UnityEngine
{
    public enum NPOTSupport
    {
        None = 0,
        Restricted = 1,
        Full = 2,
    }
}
