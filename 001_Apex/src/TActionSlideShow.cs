/*
 * Plays a slide show by ID using fade-in and fade-out times and pauses read from the sheet. It
 * completes only when GameUI calls back OnSlideShowComplete. Each timing is 1 unless the sheet
 * gives another value.
 */
using UnityEngine;

public class TActionSlideShow : TutorialAction
{
    private string m_id;
    private float m_fadeInTime = 1.0f;
    private float m_fadeInPause = 1.0f;
    private float m_fadeOutTime = 1.0f;
    private float m_fadeOutPause = 1.0f;

    public TActionSlideShow()
    {
        m_id = string.Empty;
    }

    public override void Execute()
    {
        // Completion comes from the callback, so UpdateAction has nothing to do; the timings are
        // passed as read from the sheet.
        GameUI.SlideShow(m_id,
                            m_fadeInTime,
                            m_fadeInPause,
                            m_fadeOutTime,
                            m_fadeOutPause,
                            OnSlideShowComplete);
    }

    public override void UpdateAction()
    {
    }

    public override void OnEventTrigger(TutorialEventTrigger inTrigger)
    {
    }

    public override TutorialAction MakeCopy()
    {
        TActionSlideShow copy = new TActionSlideShow
        {
            m_id = m_id,
            m_fadeInTime = m_fadeInTime,
            m_fadeInPause = m_fadeInPause,
            m_fadeOutTime = m_fadeOutTime,
            m_fadeOutPause = m_fadeOutPause
        };
        return copy;
    }

    public override void LoadFrom(Spreadsheet ss, string tabName, int row)
    {
        m_id = ss.GetValue(tabName, "Slide Show", row, string.Empty);
        m_fadeInTime = ss.GetFloat(tabName, "Fade In Time", row, 1.0f);
        m_fadeInPause = ss.GetFloat(tabName, "Fade In Pause", row, 1.0f);
        m_fadeOutTime = ss.GetFloat(tabName, "Fade Out Time", row, 1.0f);
        m_fadeOutPause = ss.GetFloat(tabName, "Fade Out Pause", row, 1.0f);
    }

    /// <summary>
    /// Passed to GameUI.SlideShow as the callback for the end of the show.
    /// </summary>
    private void OnSlideShowComplete()
    {
        ActionComplete();
    }
}
