/*
 * Shows a localized tap prompt in the story dialog and completes when the player taps it.
 */
using UnityEngine;

public class TActionTapText : TutorialAction
{
    public TActionTapText()
    {
    }

    public override void Execute()
    {
        //tap to continue => 点击 继续
        StoryDialogMgr.Instance.SetTap(Localization.Get("TA_TapContinue"), OnStoryTap);
    }

    public override void UpdateAction()
    {
    }

    public override void OnEventTrigger(TutorialEventTrigger inTrigger)
    {
    }

    public override void LoadFrom(Spreadsheet ss, string tabName, int row)
    {
    }

    public override TutorialAction MakeCopy()
    {
        TActionTapText copy = new TActionTapText();
        return copy;
    }

    /// <summary>
    /// Clears both the tap prompt and the action text before completing, so no old text stays in
    /// the dialog.
    /// </summary>
    public void OnStoryTap()
    {
        StoryDialogMgr.Instance.ClearTap();
        StoryDialogMgr.Instance.SetActionText(string.Empty);
        ActionComplete();
    }
}
