/*
 * Screen model for editing the crusade team. It starts from the player's saved crusade team, adds
 * the crusade's per-hero state and drops heroes marked defeated. TurnForward saves the selection
 * as the crusade team and sends the crusade combat start request under BattleProgressContextLock.
 * TurnBack returns to the pre-battle screen, and EnergyCount turns the stored team energy into the
 * shown value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using net.velmevel.proto;

public partial class CrusaderEditTeamSnapshot : BattleEditTeamBasicSnapshot
    , IBattleEditTeamBasicInfoProvider
    , ITocEditTeam
{
    /// <summary>
    /// The local player, kept so the chosen team can be saved to its hero manager.
    /// </summary>
    private Player playerState;

    public CrusaderEditTeamSnapshot():
        base(PlayerMgr.Instance.GetLocalPlayer().HeroMgr.GetTeam(BattleTeamType.BattleTeam_Crusader))
    {
        playerState = PlayerMgr.Instance.GetLocalPlayer();
        var state = CrusaderMgr.Instance.State;
        if (state != null)
        {
            AddHeroState(state.playerState);
        }
        // The team and its hero state are both set before the defeated heroes are removed.
        RemoveDefeatedHeroes();
        titleValue = "@Crusader_Edit_Team_UILabel";
    }

    /// <summary>
    /// Drops from the team each hero the crusade state marks as defeated, as a defeated hero
    /// cannot be selected.
    /// </summary>
    void RemoveDefeatedHeroes()
    {
        var state = CrusaderMgr.Instance.State;
        if (state == null)
        {
            return;
        }
        foreach (CrusaderHero hero in state.playerState)
        {
            if (hero.defeat)
            {
                EditTeam.Remove(hero.id);
            }
        }
    }

    /// <summary>
    /// teamEnergy is shown at a tenth of its stored size, rounded: 57 gives 6. Mathf.RoundToInt
    /// rounds halves to even, so 45 gives 4. The result is 0 when there is no state or no energy
    /// value.
    /// </summary>
    public int EnergyCount
    {
        get
        {
            int val = 0;
            if (CrusaderMgr.Instance.State != null)
            {
                if (CrusaderMgr.Instance.State.teamEnergySpecified)
                {
                    val = Mathf.RoundToInt(CrusaderMgr.Instance.State.teamEnergy * 0.1f);
                }
            }
            return val;
        }
    }

    public override bool TurnBack()
    {
        GameUI.SwitchScreen(Constants.PreBattleScreen, true, null, "toc");
        return true;
    }

    void UpdateBattleTeams()
    {
        // Saves a copy of the current selection as the crusade battle team.
        playerState.HeroMgr.UpdateBattleTeams(BattleTeamType.BattleTeam_Crusader, new List<string>(EditTeam));
    }

    public override bool TurnForward()
    {
        // An empty team shows a message and stays on this screen.
        if (EditTeam.Count < 1)
        {
            GameUI.OpenDialogResult result = GameUI.MessageBox(UIUtility.GetLocal("@SelectTeamtip"));
            return false;
        }
        // The lock stops a second combat start while one is in progress; it is set before the team
        // is saved and the request is sent, and it is not released here.
        if(BattleProgressContextLock.IsLocked)
        {
            Debug.LogWarning("[battle start fail] BattleProgressContext is locking.");
            return false;
        }
        BattleProgressContextLock.SetLock(true);
        UpdateBattleTeams();

        TutorialMgr.Instance.OnEventTrigger(TutorialEventTrigger.EditTeamConfirm);

        CombatMessage.SendCrusaderCombatInitReq();
        return true;
    }
}
