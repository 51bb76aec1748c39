/*
 * Tutorial action that waits until TutorialMgr marks the lesson named in its "Flag" column as
 * completed, checking once in Execute and then on every update. An empty flag or an already
 * completed lesson completes it at once.
 */
using UnityEngine;

public class TActionWaitFlag :  TutorialAction
{
    private string m_flag;
    private bool close;
    public TActionWaitFlag()
    {

    }

    public override void Execute()
    {
        if(string.IsNullOrEmpty(m_flag) || TutorialMgr.Instance.IsLessonCompleted(m_flag))
        {
            ActionComplete();
            return;
        }
        close = false;
    }

    public override void LoadFrom(Spreadsheet ss, string tabName, int row)
    {
        m_flag = ss.GetValue(tabName, "Flag", row, string.Empty);
    }

    public override TutorialAction MakeCopy()
    {
        return new TActionWaitFlag()
        {
            m_flag = m_flag
        };
    }

    public override void OnEventTrigger(TutorialEventTrigger inTrigger)
    {
    }

    public override void UpdateAction()
    {
        // Complete prevents a repeat completion after success, and close stops the checks after
        // Abort.
        if (Complete || close) return;
        if(TutorialMgr.Instance.IsLessonCompleted(m_flag))
        {
            ActionComplete();
        }
    }

    public override void Abort()
    {
        close = true;
    }
}
