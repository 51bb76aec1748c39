/*
 * Floating message that fades its label along alphaCurve over duration and deactivates itself once
 * duration has elapsed.
 */
using UnityEngine;

public class UIMessageItem : MonoBehaviour
{
    public UILabel label;
    public float duration = 1f;
    public AnimationCurve alphaCurve;

    float m_elapsed;
    Color m_color;
    
	void Awake ()
    {
        if (label == null)
        {
            label = GetComponent<UILabel>();
        }
	}
	
	void Update ()
    {
        float deltaTime = Time.deltaTime;
        m_elapsed += deltaTime;

        if (m_elapsed >= duration)
        {
            NGUITools.SetActive(gameObject, false);
        }
        else
        {
            UpdateMessage();
        }
	}

    /// <summary>
    /// A duration of zero or less becomes 0.1, so the fade fraction never divides by zero; the item
    /// is also moved back to its parent's origin.
    /// </summary>
    public void Begin(string msg, float duration, Color color)
    {
        if (duration <= 0)
        {
            duration = 0.1f;
        }

        if (label != null)
        {
            label.text = msg;
        }

        this.duration = duration;
        m_color = color;

        m_elapsed = 0;

        transform.localPosition = Vector3.zero;

        UpdateMessage();
    }

    void UpdateMessage()
    {
        if (label == null)
        {
            return;
        }

        // Alpha is the colour's alpha times the curve at the elapsed fraction: with duration 2 and
        // 0.5 s elapsed, the curve is read at 0.25.
        float alphaRate = alphaCurve.Evaluate(m_elapsed / duration);

        Color c = m_color;
        c.a = c.a * alphaRate;

        label.color = c;
    }
}
