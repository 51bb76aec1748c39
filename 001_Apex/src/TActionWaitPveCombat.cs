/*
 * Tutorial action that waits until the client is in campaign game mode and CombatMgr is in the
 * deploy phase of the campaign battle whose id matches the "PVE ID" column. An empty id completes
 * it at once. Otherwise each update tests the conditions until they all hold at the same time.
 */
using UnityEngine;

public class TActionWaitPveCombat : TutorialAction
{
    private string m_pveId;
    private bool close;

    public TActionWaitPveCombat()
    {
        
    }

    public override void Execute()
    {
        if(string.IsNullOrEmpty(m_pveId))
        {
            ActionComplete();
            return;
        }
        close = false;
    }

    public override void UpdateAction()
    {
        if (Complete || close) return;
	    // Outside campaign game mode the battle state is not read at all.
	    if(ClientControl.Instance.GameMode != net.velmevel.proto.GameMode.GAMEMODE_CAMPAIGN) return;
        if (CombatMgr.Instance.CurrentBattleMode == net.velmevel.proto.BattleMode.BATTLE_MODE_CAMPAIGN && CombatMgr.Instance.CampaignBattleId == m_pveId && CombatMgr.Instance.IsInDeploy)
        {
            ActionComplete();
        }
    }

    public override void LoadFrom(Spreadsheet ss, string tabName, int row)
    {
        m_pveId = ss.GetValue(tabName, "PVE ID", row, string.Empty);
    }

    public override TutorialAction MakeCopy()
    {
        return new TActionWaitPveCombat()
        {
            m_pveId = m_pveId
        };
    }

    public override void OnEventTrigger(TutorialEventTrigger inTrigger)
    {
    }

    public override void Abort()
    {
        close = true;
    }
}
