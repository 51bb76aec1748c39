/*
 * Tutorial action that waits until the local player has set a name, checking in Execute and then
 * on every update. It completes at once when there is no local player or the name is already set.
 */
using UnityEngine;

public class TActionWaitPlayerNameSet : TutorialAction
{
    private bool close;
    private Player m_player;

    public TActionWaitPlayerNameSet()
    {

    }

    public override void Execute()
    {
        close = false;
        // The player is fetched only here, so UpdateAction relies on Execute having run first.
        m_player = PlayerMgr.Instance.GetLocalPlayer();
        if (m_player == null || m_player.hasSetName)
        {
            ActionComplete();
            return;
        }
    }

    public override void UpdateAction()
    {
        if (Complete || close) return;
        if (m_player.hasSetName)
        {
            ActionComplete();
        }
    }

    public override void LoadFrom(Spreadsheet ss, string tabName, int row)
    {
        
    }

    public override TutorialAction MakeCopy()
    {
        return new TActionWaitPlayerNameSet();
    }

    public override void OnEventTrigger(TutorialEventTrigger inTrigger)
    {
    }

    public override void Abort()
    {
        close = true;
    }
}
