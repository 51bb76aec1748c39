/*
 * Shows or hides the game UI through GameUI.ChangeUIVisable with the value given to the
 * constructor, and completes at once. Abort makes the UI visible again, and only a hiding step
 * reports a cancelable effect.
 */
using UnityEngine;

public class TActionSetUIVisable : TutorialAction
{
    private bool m_visable;

    public TActionSetUIVisable(bool vis)
    {
        m_visable = vis;
    }

    public override void Execute()
    {
        GameUI.ChangeUIVisable(m_visable);
        ActionComplete();
    }

    public override TutorialAction MakeCopy()
    {
        TActionSetUIVisable copy = new TActionSetUIVisable(m_visable);
        return copy;
    }

    public override void LoadFrom(Spreadsheet ss, string tabName, int row)
    {
    }

    public override void UpdateAction()
    {
    }

    public override void OnEventTrigger(TutorialEventTrigger inTrigger)
    {
    }

    public override void Abort()
    {
        GameUI.ChangeUIVisable(true);
    }

    public override bool CancelableAfterEffect
    {
        get
        {
            return !m_visable;
        }
    }
}
