// Stand-in for the Unity engine: the automatic-layout GUI; nothing is drawn.
namespace UnityEngine
{
    public static class GUILayout
    {
        public static void Label(string text) { }
    }
}
