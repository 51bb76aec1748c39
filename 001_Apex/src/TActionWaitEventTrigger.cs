/*
 * Tutorial action that completes when its owning step forwards the event trigger it was configured
 * with. A trigger of None, which is the default, completes it at once in Execute and logs a
 * warning at load time. Abort sets a flag that makes later triggers ignored.
 */
using System;
using System.Diagnostics;

public class TActionWaitEventTrigger : TutorialAction
{
    private TutorialEventTrigger m_trigger;
    private bool close;

    public TActionWaitEventTrigger()
    {
        m_trigger = TutorialEventTrigger.None;
    }

    public override void Execute()
    {
        close = false;
        if (m_trigger == TutorialEventTrigger.None)
        {
            ActionComplete();
        }

    }

    public override void UpdateAction()
    {
    }

    public override void OnEventTrigger(TutorialEventTrigger inTrigger)
    {
        if (close) return;
        // Completion leaves close unset, so only Abort stops later matching triggers from calling
        // ActionComplete again.
        if(m_trigger == inTrigger)
        {
            ActionComplete();
        }

    }

    public override TutorialAction MakeCopy()
    {
        var action = new TActionWaitEventTrigger();
        action.m_trigger = m_trigger;

        return action;
    }

    public override void LoadFrom(Spreadsheet ss, string tabName, int row)
    {
        m_trigger = ss.GetEnum<TutorialEventTrigger>(tabName, "EventTrigger", row, TutorialEventTrigger.None);
        if (m_trigger == TutorialEventTrigger.None)
        {
            UnityEngine.Debug.LogWarning("Tutorial Action:  Wait For Event Trigger was set to None");
        }
    }

    public override void Abort()
    {
        close = true;
    }
}
