/*
 * Counts a label from one integer to another over a set time, formatting each shown number with a
 * format string. SetPlayInfo shows the start value and schedules GoToPlay after invokeTime; Update
 * then lerps by elapsed time, rounds up and stores the shown number in lastValue. When the
 * component isn't active and enabled, or the time is zero or less, the end value appears at once.
 */
using UnityEngine;

public class UIReportLabelControl : MonoBehaviour
{
    public const float S_PLAY_NORMAL_TIME = 1f;

    public UILabel label;

    int m_from;
    int m_to;

    float m_curTime;
    bool m_isPlay;
    public int lastValue;

    string m_formatStr = "{0}";

    float m_animationTime = S_PLAY_NORMAL_TIME;

    void Awake()
    {
        if(label == null)
        {
            label = gameObject.GetComponent<UILabel>();
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (label == null)
            return;

        if(m_isPlay)
        {
            m_curTime += Time.deltaTime;

            // Clamping to the full time makes the last frame land exactly on m_to.
            if(m_curTime >= m_animationTime)
            {
                m_isPlay = false;
                m_curTime = m_animationTime;
            }

            // Example: counting 0 to 100 over 1 second, after 0.25 s the label shows 25, and after
            // 0.333 s the 33.3 rounds up to 34.
            lastValue = Mathf.CeilToInt(Mathf.Lerp(m_from, m_to, m_curTime/m_animationTime));
            label.text = string.Format(m_formatStr, UIUtility.NumFormat(lastValue));
        }
    }

    public void SetPlayInfo(int from, int to, float time = S_PLAY_NORMAL_TIME, float invokeTime = 0, string formatStr = "{0}")
    {
        if (label == null)
            return;

        
        m_formatStr = formatStr;
        m_animationTime = time;
        m_from = from;
        m_to = to;
        m_curTime = 0;
        m_isPlay = false;

        if (m_animationTime > 0)
        {
            if (isActiveAndEnabled)
            {
                label.text = string.Format(m_formatStr, UIUtility.NumFormat(from));
                Invoke("GoToPlay", invokeTime);
            }
            else
            {
                label.text = string.Format(m_formatStr, UIUtility.NumFormat(to));
                lastValue = to;
            }
        }
        else
        {
            label.text = string.Format(m_formatStr, UIUtility.NumFormat(to));
            lastValue = to;
        }
    }

    void GoToPlay()
    {
        // Equal values leave the count stopped, keeping the start value already shown.
        m_isPlay = m_from != m_to;
    }
}
