/*
 * Replaces the deploy layout of one battle team with fixed hero positions read from the sheet,
 * saves it through HeroMgr and completes inside Execute. LoadFrom builds a list of hero ID, column
 * and row entries. Execute clears the team's existing settings list in place and then fills it
 * from that list.
 */
using UnityEngine;
using System.Collections.Generic;

public class TActionSetDeploySetting : TutorialAction
{
    private net.velmevel.proto.BattleTeamType m_type;
    
    private List<SetDeploySettingHero> m_heroes = new List<SetDeploySettingHero>();

    public override void Execute()
    {
        HeroMgr mgr = PlayerMgr.Instance.GetLocalPlayer().HeroMgr;
        List<HeroMgr.BattleTeamHeroSettings> settings = mgr.GetTeamSettings(m_type).heroes;
        // The list returned by GetTeamSettings is edited directly, so clearing it drops every
        // earlier position before SaveTeamDeploySettings stores the new ones.
        settings.Clear();
        foreach (SetDeploySettingHero hero in m_heroes)
        {
            HeroMgr.BattleTeamHeroSettings s = new HeroMgr.BattleTeamHeroSettings(hero.heroId, hero.col, hero.row);
            settings.Add(s);
        }

        mgr.SaveTeamDeploySettings(m_type);

        ActionComplete();
    }

    public override void LoadFrom(Spreadsheet ss, string tabName, int row)
    {
        m_type = ss.GetContainEnum<net.velmevel.proto.BattleTeamType>(tabName, "Team Type", row);

        // Reads the columns "Hero Id N", "Col N" and "Row N" for N from 1 to 5; entries with a
        // blank ID are dropped, and missing positions default to 0.
        for (int i = 1; i <= 5; i++)
        {
            SetDeploySettingHero hero = new SetDeploySettingHero();
            hero.heroId = ss.GetString(tabName, "Hero Id " + i, row, string.Empty);
            hero.col = ss.GetInt(tabName, "Col " + i, row, 0);
            hero.row = ss.GetInt(tabName, "Row " + i, row, 0);

            if (string.IsNullOrEmpty(hero.heroId))
            {
                continue;
            }

            m_heroes.Add(hero);
        }
    }

    public override TutorialAction MakeCopy()
    {
        TActionSetDeploySetting copy = new TActionSetDeploySetting();
        copy.m_type = m_type;
        // Each entry is copied into a new object, so later edits to one action's heroes do not
        // reach the other's.
        foreach (SetDeploySettingHero hero in m_heroes)
        {
            SetDeploySettingHero heroCopy = new SetDeploySettingHero();
            heroCopy.heroId = hero.heroId;
            heroCopy.col = hero.col;
            heroCopy.row = hero.row;
            copy.m_heroes.Add(heroCopy);
        }
        return copy;
    }

    public override void OnEventTrigger(TutorialEventTrigger inTrigger)
    {
    }

    public override void UpdateAction()
    {
    }

    /// <summary>
    /// Holds one hero's ID and its grid column and row as read from the sheet.
    /// </summary>
    private class SetDeploySettingHero
    {
        public string heroId;
        public int col, row;
    }
}
