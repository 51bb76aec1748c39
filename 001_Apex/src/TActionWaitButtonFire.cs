/*
 * Tutorial action that waits until a named button is activated through ButtonMgr. Execute
 * subscribes to the manager's listener. The handler ignores other names, and on a match it
 * unsubscribes and completes.
 */
using System;

public class TActionWaitButtonFire : TutorialAction
{
    protected string m_button;

    public TActionWaitButtonFire()
    {

    }

    public override void Execute()
    {
        // With no button configured there is nothing to wait for, so the action completes without
        // subscribing.
        if (string.IsNullOrEmpty(m_button))
        {
            ActionComplete();
            return;
        }

        ButtonMgr.Instance.AddButtonListener(OnButtonActivation);
    }

    public override void LoadFrom(Spreadsheet ss, string tabName, int row)
    {
        m_button = ss.GetString(tabName, "Button Type", row, string.Empty);
    }

    public override TutorialAction MakeCopy()
    {
        return new TActionWaitButtonFire()
        {
            m_button = this.m_button,
        };
    }

    public override void OnEventTrigger(TutorialEventTrigger inTrigger)
    {
    }

    public override void UpdateAction()
    {

    }

    private void OnButtonActivation(string btnName)
    {
        if (m_button != btnName) return;
        // Abort runs first so the listener is removed before completion.
        Abort();
        ActionComplete();
    }

    public override void Abort()
    {
        ButtonMgr.Instance.RemoveButtonListener(OnButtonActivation);
    }
}
