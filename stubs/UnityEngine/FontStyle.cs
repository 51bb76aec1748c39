// Stand-in for the Unity engine: the style a label's font is drawn in.
namespace UnityEngine
{
    public enum FontStyle
    {
        Normal = 0,
    }
}
