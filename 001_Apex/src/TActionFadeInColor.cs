/*
 * Fades the screen through GameUI and completes when the fade callback fires. A non-empty "Color"
 * column makes it a fade-in with that colour, parsed by OUtility.ToColor; an empty one makes it a
 * fade-out with no colour. Abort stops the running fade.
 */
using UnityEngine;

public class TActionFadeInColor : TutorialAction
{

    bool m_in;
    Color m_color;
    float m_sec;

    public TActionFadeInColor()
    {
    }
    public override void Execute()
    {
        if (m_in)
            GameUI.ScreenFadeIn(m_sec, m_color, OnFadeEnd);
        else
            GameUI.ScreenFadeOut(m_sec, OnFadeEnd);
    }

    void OnFadeEnd()
    {
        ActionComplete();
    }

    public override TutorialAction MakeCopy()
    {
        return new TActionFadeInColor { m_in = m_in, m_sec = m_sec, m_color = m_color };
    }
    public override void LoadFrom(Spreadsheet ss, string tabName, int row)
    {
        string colStr = ss.GetString(tabName, "Color", row, string.Empty);
        if (string.IsNullOrEmpty(colStr))
            m_in = false;
        else
        {
            m_in = true;
            m_color = OUtility.ToColor(colStr);
        }
        // The fade time defaults to 1 second.
        m_sec = ss.GetFloat(tabName, "Time", row, 1);
    }
    public override void UpdateAction()
    {
    }
    public override void OnEventTrigger(TutorialEventTrigger inTrigger)
    {

    }
    public override void Abort()
    {
        GameUI.StopScreenFade();
    }
}
