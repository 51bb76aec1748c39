// Stand-in for the Unity engine: the set of styles the GUI draws with.
namespace UnityEngine
{
    public sealed class GUISkin : Object
    {
        public GUIStyle button = new GUIStyle();
        public GUIStyle textField = new GUIStyle();
    }
}
