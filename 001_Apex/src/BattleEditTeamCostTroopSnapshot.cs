/*
 * Abstract team-edit snapshot that also implements IBattleEditTeamInfoProvider; each constructor
 * forwards to the matching base constructor, and HeroSelected returns the base result unchanged.
 */
using System.Collections.Generic;
using net.velmevel.proto;

public abstract class BattleEditTeamCostTroopSnapshot : BattleEditTeamBasicSnapshot, IBattleEditTeamBasicInfoProvider, IBattleEditTeamInfoProvider
{
	public BattleEditTeamCostTroopSnapshot() : base()
	{
		Initialize();
	}

	public BattleEditTeamCostTroopSnapshot( IList<string> teamInit) : base(teamInit)
	{
		Initialize();
	}

	public BattleEditTeamCostTroopSnapshot(ref IList<string> teamInit) : base(ref teamInit)
	{
		Initialize();
	}

	private void Initialize()
	{
	}
	
	public override bool HeroSelected(string id)
	{
		if (base.HeroSelected(id))
		{
			return true;
		}
		return false;
	}
}
