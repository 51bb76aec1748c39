/*
 * Runs the local player's PVP attack-team step: the base snapshot starts from the saved PVP team,
 * TurnForward saves the edit, spends one PVP ticket and asks the server to set up combat against
 * the opponent picked on the PVP setup screen, and TurnBack returns to the PVP building.
 */
using System;
using System.Collections.Generic;

using net.velmevel.proto;

/// <summary>
/// PVP英雄选取快照.
/// </summary>
public class PvpEditTeamSnapshot : BattleEditTeamCostTroopSnapshot
{
    public PvpEditTeamSnapshot() : base(PlayerMgr.Instance.GetLocalPlayer().HeroMgr.GetTeam(BattleTeamType.BattleTeam_Pvp))
    {
        owner = PlayerMgr.Instance.GetLocalPlayer();
    }

    protected void SaveTeam()
    {
        owner.HeroMgr.UpdateBattleTeams(BattleTeamType.BattleTeam_Pvp, new List<string>(this.EditTeam));
    }

    public override bool TurnForward()
    {
        if (this.EditTeam.Count < 1)
        {
            GameUI.OpenDialogResult ret = GameUI.MessageBox(UIUtility.GetLocal(j.StringTable.Get(57643), false));
            return false;
        }

		// Lock For PVP Series
		if (BattleProgressContextLock.IsLocked)
		{
			UnityEngine.Debug.LogWarning(j.StringTable.Get(13324));
			return false;
		}
		// The shared lock is taken before the team is saved and the ticket spent, so a repeated
		// confirm while it is held returns false and spends nothing.
		BattleProgressContextLock.SetLock(true);

        SaveTeam();

        // Consume Ticket
        owner.AddResource(ResourceType.ResPvpTicket, -1);

        CombatObjMgr.Instance.Clear();
        TutorialMgr.Instance.OnEventTrigger(TutorialEventTrigger.EditTeamConfirm);
        // The opponent index is the static one that PvpSetupSnapshot.SelectOpponent set and
        // PvpSetupSnapshot.Fight checked before switching here.
        CombatMessage.SendPvpCombatInitReq(PvpSetupSnapshot.selectPvpOpponentIndex);

        return true;
    }

    public override bool TurnBack()
    {
        // Puts back the tutorial condition that PvpSetupSnapshot.Fight removed on the way in.
        TutorialMgr.Instance.AddEventCondition(TutorialEventCondition.In_PvpBuilding);
        ClientContext.Instance.SwitchOut(ContextNodeType.None);
        return true;
    }

    protected Player owner;
}
