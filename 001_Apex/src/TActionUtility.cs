/*
 * Tutorial action that toggles input blocking in a single step. Depending on its type, it shows or
 * hides a full-screen operation mask, or it swaps the FingerGestures global touch filter for one
 * that rejects every touch and later restores the saved filter. Execute always completes at once,
 * and Abort undoes only the two forbidding types.
 */
using UnityEngine;

public class TActionUtility : TutorialAction
{
    private TA_UtilityType type;
    /// <summary>
    /// Holds the filter that was in place before ForbidGesture ran, so EnableGesture and Abort can
    /// put it back.
    /// </summary>
    private FingerGestures.GlobalTouchFilterDelegate m_cache;

    public TActionUtility(TA_UtilityType t)
    {
        type = t;
    }

    public override void Execute()
    {
        switch (type)
        {
            case TA_UtilityType.ForbidTap:
                GameUI.FullScreenOpMask(null);
                break;
            case TA_UtilityType.EnableTap:
                GameUI.DisableOpMask();
                break;
            case TA_UtilityType.ForbidGesture:
                // Saved on this instance only, so restoring it needs EnableGesture or Abort to run
                // on the same object that forbade gestures.
                m_cache = FingerGestures.GlobalTouchFilter;
                FingerGestures.GlobalTouchFilter = FingerGesturesGlobalTouchFilter;
                break;
            case TA_UtilityType.EnableGesture:
                FingerGestures.GlobalTouchFilter = m_cache;
                break;
        }
        ActionComplete();
    }

    private bool FingerGesturesGlobalTouchFilter(int fingerIndex, Vector2 position)
    {  
        // Returning false for every finger drops all touches while this filter is installed.
        return false;
    }

    public override TutorialAction MakeCopy()
    {
        var copy = new TActionUtility(type);
        return copy;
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

    public override void Abort()
    {
        switch (type)
        {
            case TA_UtilityType.ForbidTap:
                GameUI.DisableOpMask();
                break;
            case TA_UtilityType.ForbidGesture:
                FingerGestures.GlobalTouchFilter = m_cache;
                break;
        }
    }

    public override bool CancelableAfterEffect
    {
        get
        {
            return true;
        }
    }

}
