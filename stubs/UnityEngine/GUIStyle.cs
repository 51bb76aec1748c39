// Stand-in for the Unity engine: how GUI text looks. Sizes are measured as a fixed-width font would
// set them: each character 0.6 of the font size wide, each line 1.2 of it high (font size 13 when 0).
namespace UnityEngine
{
    public sealed class GUIStyle
    {
        public GUIStyleState normal = new GUIStyleState();
        public int fontSize;
        public TextAnchor alignment;

        public GUIStyle() { }

        public GUIStyle(GUIStyle other)
        {
            normal = new GUIStyleState { textColor = other.normal.textColor };
            fontSize = other.fontSize;
            alignment = other.alignment;
        }

        public Vector2 CalcSize(GUIContent content)
        {
            float size = fontSize > 0 ? fontSize : 13f;
            string[] lines = (content?.text ?? "").Split('\n');
            int longest = 0;
            foreach (string line in lines)
                longest = System.Math.Max(longest, line.Length);
            return new Vector2(longest * size * 0.6f, lines.Length * size * 1.2f);
        }
    }
}
