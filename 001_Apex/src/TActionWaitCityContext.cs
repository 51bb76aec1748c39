/*
 * Tutorial action that checks on each update whether the top node of the client context stack is
 * Manor, and then completes once; the close flag stops further checks after completion or Abort.
 */
using UnityEngine;

public class TActionWaitCityContext : TutorialAction
{
    private bool close;

    public TActionWaitCityContext()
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
        return new TActionWaitCityContext();
    }

    public override void OnEventTrigger(TutorialEventTrigger inTrigger)
    {
    }

    public override void UpdateAction()
    {
        // The flag is set on success as well as on Abort, so ActionComplete runs at most once per
        // Execute.
        if (close) return;
        if (ClientContext.Instance.GetStackTopType() == ContextNodeType.Manor)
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
