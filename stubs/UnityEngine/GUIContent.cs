// Stand-in for the Unity engine: the text a GUI element shows.
namespace UnityEngine
{
    public class GUIContent
    {
        public string text;

        public GUIContent(string text) { this.text = text; }
    }
}
