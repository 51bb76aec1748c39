// Stand-in for the Unity engine: a 2D texture; there are no pixels.
namespace UnityEngine
{
    public class Texture2D : Texture
    {
    }
}
