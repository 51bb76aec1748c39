/*
 * Measures average frames per second over each calcInterval window of real time from Unity's
 * rendered frame count, and draws the result with the screen resolution and the quality level as a
 * GUI label. In Top mode the label is centred horizontally once at start, with its width taken
 * from sample text.
 */
using UnityEngine;

public class FPSDisplay : MonoBehaviour
{
    public enum PositonMode
    {
        ConstantPosition = 0,
        Top,
    }

    public float calcInterval = 1;

    public int fps;
    public int renderedFrameCount;

    public GUIStyle textStyle;
    public Rect position;

    public bool destroyOnLoad;
    public PositonMode positionMode;

    private float m_lastCalcTime;

    // Use this for initialization
    void Start()
    {
        // A zero or negative interval would make the rate update every frame, so it becomes 0.1
        // seconds.
        if (calcInterval <= 0)
        {
            calcInterval = 0.1f;
        }

        m_lastCalcTime = CurrentTime;
        renderedFrameCount = Time.renderedFrameCount;

        // Unless destroyOnLoad is set, the display stays alive across scene loads.
        if (!destroyOnLoad)
        {
            DontDestroyOnLoad(this);
        }

        // The width is measured on sample text for 60 fps; a y of zero or less is replaced by 10.
        if (positionMode == PositonMode.Top)
        {
            string postfix = Text(60);
            var content = new GUIContent(postfix);
            Vector2 size = textStyle.CalcSize(content);

            position = new Rect(
                Screen.width / 2 - size.x / 2,
                position.y <= 0 ? 10 : position.y,
                size.x, size.y);
        }
    }

    float CurrentTime
    {
        get
        {
            // Real time keeps measurements independent of Time.timeScale.
            return Time.realtimeSinceStartup;
        }
    }

    string Text(int fps)
    {
        return string.Format("{0}帧/秒 分辨率:{1}x{2} 画质:{3}", fps, Screen.width, Screen.height, GameQualities.Level);
    }
    
    // Update is called once per frame
    void Update()
    {
        float now = CurrentTime;
        float dt = now - m_lastCalcTime;
        if (dt < calcInterval)
            return;
        
        int nowFrameCount = Time.renderedFrameCount;
        int frames = (nowFrameCount - renderedFrameCount);

        // f/s = frames / dt
        fps = Mathf.RoundToInt(frames / dt);

        m_lastCalcTime = now;
        renderedFrameCount = nowFrameCount;
    }

    void OnGUI()
    {
        GUI.Label(position, Text(fps), textStyle);
    }

}
