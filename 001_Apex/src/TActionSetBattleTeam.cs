/*
 * Sets one of the local player's battle teams to a fixed list of hero IDs read from the tutorial
 * sheet, then completes within the same Execute call. A team type of BattleTeam_None changes
 * nothing, but the step still completes.
 */
using UnityEngine;
using System.Collections.Generic;

public class TActionSetBattleTeam : TutorialAction
{
    private net.velmevel.proto.BattleTeamType m_teamType;
    private List<string> m_team = new List<string>();

    public override void UpdateAction()
    {
    }

    public override void OnEventTrigger(TutorialEventTrigger inTrigger)
    {
    }

    public override TutorialAction MakeCopy()
    {
        // The hero list is copied so the copy and the original do not share one list.
        return new TActionSetBattleTeam
        {
            m_teamType = this.m_teamType,
            m_team = new List<string>(m_team)
        };
    }

    public override void Execute()
    {
        if (m_teamType != net.velmevel.proto.BattleTeamType.BattleTeam_None)
        {
            // A new list is passed, so any change made to it by HeroMgr does not touch m_team.
            PlayerMgr.Instance.GetLocalPlayer().HeroMgr.UpdateBattleTeams(
                m_teamType, 
                new List<string>(m_team));
        }

        ActionComplete();
    }

    public override void LoadFrom(Spreadsheet ss, string tabName, int row)
    {
        m_teamType = ss.GetContainEnum<net.velmevel.proto.BattleTeamType>(tabName, "Team Type", row, net.velmevel.proto.BattleTeamType.BattleTeam_None);

        m_team = new List<string>();
        // Reads the columns "Hero Id 1" to "Hero Id 5"; blank cells are skipped, so IDs only in
        // columns 1 and 3 give a two-hero team.
        for (int i = 1; i <= 5; i++)
        {
            string hid = ss.GetString(tabName, "Hero Id "+i, row, string.Empty);

            if (string.IsNullOrEmpty(hid))
            {
                continue;
            }

            m_team.Add(hid);
        }
    }
}
