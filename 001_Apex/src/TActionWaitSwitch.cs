/*
 * Tutorial action that polls on each update until the named switch, read through
 * TActionSwitchCtrl.Get, equals the configured state, and then completes once.
 */
using System;

public class TActionWaitSwitch : TutorialAction
{
    private bool close;
    private bool state;
    private string swicth = string.Empty;
    public TActionWaitSwitch()
    {

    }

    public override void Execute()
    {
        close = false;
    }

    public override void LoadFrom(Spreadsheet ss, string tabName, int row)
    {
        swicth = ss.GetValue(tabName, "Switch", row, string.Empty);
        // Any value that contains "on" once lower-cased counts as true, so both "On" and the
        // default do, while "Off" gives false.
        state = ss.GetValue(tabName, "State", row, "On").ToLower().Contains("on");
    }

    public override TutorialAction MakeCopy()
    {
        return new TActionWaitSwitch()
        {
            swicth = this.swicth,
            state = this.state,
        };
    }

    public override void OnEventTrigger(TutorialEventTrigger inTrigger)
    {
    }

    public override void UpdateAction()
    {
        // Both success and Abort set this flag, so completion fires at most once per Execute.
        if (close) return;
        if(TActionSwitchCtrl.Get(swicth) == state)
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
