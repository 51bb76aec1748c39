// Stand-in for the Unity engine: a texture is its size here; there are no pixels.
namespace UnityEngine
{
    public class Texture : Object
    {
        public int width { get; set; }
        public int height { get; set; }
    }
}
