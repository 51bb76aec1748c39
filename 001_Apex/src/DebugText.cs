/*
 * Draws short-lived debug labels over the game view using immediate-mode GUI. SetText places a
 * label at the screen point of a world position, and SetText2D stacks labels down the left edge.
 * Both add to a shared list that OnGUI draws and Update ages and prunes. A label starts counting
 * down only after OnGUI has drawn it once, so even a zero-duration label appears for at least one
 * frame.
 */
using System.Collections.Generic;
using UnityEngine;

public class DebugText : MonoBehaviour
{
    private sealed class TextElement
    {
        public string text = string.Empty;
        public Vector2 position = Vector2.zero; //text screen position
        /// <summary>
        /// Seconds left; Update counts this down once the label has been drawn.
        /// </summary>
        public float duration = 0; //text duration to continue
        public Color color = Color.green; //text color        
        /// <summary>
        /// Set by OnGUI after the first draw; Update skips elements until then.
        /// </summary>
        public bool show = false;
    }

    private static DebugText m_instance;
    /// <summary>
    /// Position for the next SetText2D label; it is reset to (8, 14) on each Update, so labels
    /// added in one frame stack 14 pixels apart.
    /// </summary>
    private Vector2 m_2dPosition;

    private List<TextElement> m_textList = new List<TextElement>();
    private float m_textWidth = 100;
    private float m_textHeight = 60;
    /// <summary>
    /// Left margin and line height of 2D labels, in GUI pixels.
    /// </summary>
    private readonly int xSize = 8;
    private readonly int ySize = 14;

    public static DebugText Instance
    {
        get
        {
            if (m_instance == null)
            {
                var go = new GameObject(j.StringTable.Get(95002));
                m_instance = go.AddComponent<DebugText>();
            }
            return m_instance;
        }
    }

    private void Awake()
    {
        Reset2DPostion();
    }

    void OnGUI()
    {
        GUIStyle style = new GUIStyle();

        foreach (TextElement element in m_textList)
        {
            // The first pass draws every label in black, offset one pixel right and down, as a
            // shadow under the colored second pass.
            style.normal.textColor = Color.black;
            Rect position = 
                new Rect(element.position.x + 1,
                         element.position.y + 1,
                         m_textWidth,
                         m_textHeight);

            GUI.Label(position, element.text, style);
        }
        foreach (TextElement element in m_textList)
        {
            style.normal.textColor = element.color;
            Rect position =
                new Rect(element.position.x,
                         element.position.y,
                         m_textWidth,
                         m_textHeight);

            GUI.Label(position, element.text, style);
            element.show = true;
        }
    }

    public void Update()
    {
        List<TextElement> removedList = new List<TextElement>();
        float deltaTime = Time.deltaTime;
        foreach (TextElement element in m_textList)
        {
            if (!element.show)
            {
                continue;
            }
            // A label whose duration has reached about zero is removed on this Update; a duration
            // of 2 is drawn for about two seconds of frames after its first draw.
            if (element.duration < Mathf.Epsilon)
            {
                removedList.Add(element);
            }
            else
            {
                element.duration -= deltaTime;
            }
        }
        // Removal happens after the loop because changing m_textList while enumerating it would
        // throw.
        foreach( TextElement element in removedList )
        {
            m_textList.Remove(element);
        }
        Reset2DPostion();
    }

    public void SetText(string text, Vector3 position, int duration, Color color)
    {
        TextElement element = new TextElement();
        element.text = text;
        element.duration = duration;
        element.color = color;
        element.position = WorldToGuiPosition(position);
        m_textList.Add(element);
    }

    private Vector2 WorldToGuiPosition( Vector3 worldPosition )
    {
        Camera camera = Camera.main;

        if (camera == null)
        {
            // Without a main camera, the label is placed at the top-left corner.
            return Vector3.zero;
        }

        Vector3 pos = camera.WorldToScreenPoint(worldPosition);

        // Screen points start at the bottom-left and GUI coordinates at the top-left, so y is
        // flipped: pos.y 100 on a 1080-pixel screen becomes 980.
        return new Vector2(pos.x, Screen.height - pos.y);
    }

    public void SetText2D(string text, Color color)
    {
        TextElement element = new TextElement();
        element.text = text;
        // With zero duration, a 2D label lasts one drawn frame, so it must be added again each
        // frame to stay visible.
        element.duration = 0;
        element.color = color;
        element.position = m_2dPosition;
        m_2dPosition.y += ySize;
        m_textList.Add(element);
    }

    private void Reset2DPostion()
    {
        m_2dPosition = new Vector2(xSize, ySize);
    }
}
