/*
 * Starts a tutorial battle. Execute sets LoadingBlock and publishes the configured starting energy
 * through the static TutorialEnergy, so other code can read it. It can also rewrite the tutorial
 * battle team's deployment from an encounter definition, then sends the combat init request with
 * the battle name. UpdateAction waits until the client's game mode becomes battle, then lifts the
 * block and completes.
 */
using UnityEngine;
using System.Collections;
using net.velmevel.proto;
using System.Collections.Generic;

public class TActionLoadBattle : TutorialAction
{
    public static int TutorialEnergy { get; set; }

    int m_tutorialEnergy;
    string m_id;
    // player deploy encounter id
    string m_playerEncoutnerId;

    public TActionLoadBattle()
    {
        m_id = string.Empty;
    }
    public override void Execute()
    {
        TutorialMgr.Instance.LoadingBlock = true;
        TutorialEnergy = m_tutorialEnergy;
        // apply deploy
        if (!string.IsNullOrEmpty(m_playerEncoutnerId))
        {
            BattleTeamType teamType = BattleTeamType.BattleTeam_Tutorial;
            HeroMgr heroMgr = PlayerMgr.Instance.GetLocalPlayer().HeroMgr;
            heroMgr.CurrentBattleTeamType = teamType;
            // The team becomes the tutorial team with its secondary type cleared.
            heroMgr.CurrentBattleTeamSecondaryType = null;

            // Looks up the encounter named with the "Tutorial" prefix at normal difficulty. Each
            // entry places its unit at its column and row, and the settings are saved once after
            // the loop.
            IList<EncounterInfo> encounter = Encounters.Instance.GetEncounterData(Encounters.BuildName("Tutorial", m_playerEncoutnerId), CampaignDifficulty.CampaignDifficultyNormal);
            foreach (EncounterInfo info in encounter)
            {
                heroMgr.UpdateTeamDeploySettings(teamType, info.UnitId, new DeployGridPosition(info.Column, info.Row));
            }
            heroMgr.SaveTeamDeploySettings(teamType);
        }
        CombatMessage.SendTutorialCombatInitReq(m_id);
    }
    public override void UpdateAction()
    {
        if (Complete)
            return;
        // The block stays set until battle mode is reached, so the tutorial waits for the battle
        // to load.
        if (ClientControl.Instance.GameMode == GameMode.GAMEMODE_BATTLE)
        {
            TutorialMgr.Instance.LoadingBlock = false;
            ActionComplete();
        }
    }
    public override void OnEventTrigger(TutorialEventTrigger inTrigger)
    {

    }
    public override TutorialAction MakeCopy()
    {
        return new TActionLoadBattle { m_id = m_id, m_tutorialEnergy = m_tutorialEnergy, m_playerEncoutnerId = m_playerEncoutnerId };
    }
    public override void LoadFrom(Spreadsheet ss, string tabName, int row)
    {
        m_id = ss.GetValue(tabName, "Name", row);
        // Init Energy defaults to 0.
        m_tutorialEnergy = ss.GetInt(tabName, "Init Energy", row, 0);
        m_playerEncoutnerId = ss.GetValue(tabName, "Player Encounter Id", row);
    }
}
