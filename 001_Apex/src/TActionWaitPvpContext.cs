/*
 * Tutorial action that checks on each update whether the top node of the client context stack is
 * PvpSetup, and then completes once; the close flag stops later checks after success or Abort.
 */
using UnityEngine;

public class TActionWaitPvpContext : TutorialAction
{
    private bool close;

    public TActionWaitPvpContext()
    {

    }

    public override void Execute()
    {
        close = false;
    }

    public override void LoadFrom(Spreadsheet ss, string tabName, int row)
    {
    }

    public override TutorialAction MakeCopy()
    {
        return new TActionWaitPvpContext();
    }

    public override void OnEventTrigger(TutorialEventTrigger inTrigger)
    {
    }

    public override void UpdateAction()
    {
        // The flag is cleared only in Execute, so a closed instance stays idle until it is
        // executed again.
        if (close) return;
        if (ClientContext.Instance.GetStackTopType() == ContextNodeType.PvpSetup)
        {
            close = true;
            ActionComplete();
        }
    }

    public override void Abort()
    {
        close = true;
    }
}
