// Stand-in for the Unity engine: a screen size and refresh rate.
namespace UnityEngine
{
    public struct Resolution
    {
        public int width;
        public int height;
        public int refreshRate;
    }
}
