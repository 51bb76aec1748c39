/*
 * Handles the campaign team edit screen. The constructor loads the saved campaign team and
 * remembers which campaign is being set up. Confirming saves the edited team, runs the checks,
 * takes the battle progress lock and requests combat initialisation for that campaign. Going back
 * leaves the screen with a set of table strings.
 */
using System.Collections.Generic;
using net.velmevel.proto;

public class CampaignEditTeamSnapshot : BattleEditTeamCostTroopSnapshot
{
    /// <summary>
    /// Captured once in the constructor, so later changes to the setup campaign do not retarget
    /// this screen.
    /// </summary>
    private string campaignId;
    /// <summary>
    /// Set by CheckValid and read by TurnForward when a check fails.
    /// </summary>
    private string errorMessage;

    /// <summary>The team of the campaign whose setup opened it.</summary>
    public CampaignEditTeamSnapshot() : base(PlayerMgr.Instance.GetLocalPlayer().HeroMgr.GetTeam(BattleTeamType.BattleTeam_Campaign, null))
    {
        campaignId = CampaignMgr.Instance.SetupCampaignName;
    }

    /// <summary>
    /// The checks run in a fixed order: missing campaign data, then an empty team, then too little
    /// food. The first failure sets errorMessage. For example, with 5 food and a foodCost of 6, it
    /// fails on the third check.
    /// </summary>
    private bool CheckValid()
    {
        IList<string> sender;
        if (CampaignMgr.Instance.SelectedDifficulty == CampaignDifficulty.CampaignDifficultyHell)
        {
            sender = PlayerMgr.Instance.GetLocalPlayer().HeroMgr.GetTeam(BattleTeamType.BattleTeam_Campaign, null);
        }
        else
        {
            sender = PlayerMgr.Instance.GetLocalPlayer().HeroMgr.GetTeam(BattleTeamType.BattleTeam_Campaign, null);
        }
        ResCampaignInfo info = CampaignMgr.Instance.GetResCampaignInfo(campaignId);
        if (info == null)
        {
            errorMessage = j.StringTable.Get(13112);
            return false;
        }
        if ((sender == null) || (sender.Count == 0))
        {
            errorMessage = j.StringTable.Get(13157);
            return false;
        }
        if (CampaignMgr.Instance.food < info.foodCost)
        {
            errorMessage = j.StringTable.Get(13212);
            return false;
        }
        return true;
    }

    /// <summary>
    /// The team is saved and the battle asked for once the checks pass; a failed check shows its
    /// message.
    /// </summary>
    public override bool TurnForward()
    {
        // The team is saved before validation, so the edits are kept even when confirming fails. A
        // new list is built from EditTeam instead of passing it directly.
        PlayerMgr.Instance.GetLocalPlayer().HeroMgr.UpdateBattleTeams(BattleTeamType.BattleTeam_Campaign, new List<string>(EditTeam));
        if (!CheckValid())
        {
            GameUI.MessageBox(UIUtility.GetLocal(errorMessage, false));
            return false;
        }
        // While the lock is held, repeated confirms send no further combat requests.
        if (BattleProgressContextLock.IsLocked)
        {
            return false;
        }
        // The lock is set before the request goes out, so a second tap arriving in between is
        // rejected.
        BattleProgressContextLock.SetLock(true);
        TutorialMgr.Instance.OnEventTrigger(TutorialEventTrigger.EditTeamConfirm);
        CombatMessage.SendCampaignCombatInitReq(campaignId);
        return true;
    }

    public override bool TurnBack()
    {
        ClientContext.Instance.SwitchOutParam(new object[] { j.StringTable.Get(7712), j.StringTable.Get(13269), j.StringTable.Get(13076), false });
        return true;
    }
}
