/*
 * Completes after a set number of seconds, taken from the "Time" column and counted down by frame
 * time once Execute has reset the timer.
 */
using UnityEngine;

public class TActionDelay : TutorialAction
{
    float m_waitTime;
    float m_delay;

    public TActionDelay()
    {
    }

    public override void Execute()
    {
        m_waitTime = m_delay;
    }
    public override void UpdateAction()
    {
        if (Complete)
            return;
        if (m_waitTime > 0)
            m_waitTime -= Time.deltaTime;
        // A delay of zero or less completes on the first update; 0.5 seconds at 60 frames per
        // second finishes after about 30 updates.
        if (m_waitTime <= 0)
            ActionComplete();
    }
    public override void OnEventTrigger(TutorialEventTrigger inTrigger)
    {
    }
    public override TutorialAction MakeCopy()
    {
        return new TActionDelay { m_delay = m_delay };
    }
    public override void LoadFrom(Spreadsheet ss, string tabName, int row)
    {
        m_delay = ss.GetFloat(tabName, "Time", row);
    }
}
