using net.velmevel.proto;

/// <summary>
/// The rest of HeroMgr: a team hero's place on the deploy grid.
/// </summary>
public partial class HeroMgr
{
    public partial class BattleTeamHeroSettings
    {
        public DeployGridPosition deployPos
        {
            get { return new DeployGridPosition(column, row); }
        }
    }

    /// <summary>Places a hero of a team on the grid; a hero not in the team joins it.</summary>
    public void UpdateTeamDeploySettings(BattleTeamType type, string heroId, DeployGridPosition pos, string secondaryType = null)
    {
        BattleTeamSettings team = GetOrAddTeamSettings(type, secondaryType);
        BattleTeamHeroSettings hero = team.Find(heroId);
        if (hero == null)
        {
            hero = new BattleTeamHeroSettings(heroId, pos.x, pos.y);
            team.heroes.Add(hero);
            return;
        }
        hero.column = pos.x;
        hero.row = pos.y;
        hero.hasValidPos = true;
    }
}
