/*
 * Tutorial step that empties or undeploys one battle team of the local player, configured from a
 * spreadsheet row. With Deploy Only off, the team's hero list is replaced by an empty list,
 * passing the optional secondary type. With Deploy Only on, the heroes stay and each one's
 * position is cleared. A BattleTeam_None type changes nothing, and the step always completes
 * immediately.
 */
using System;
using System.Collections.Generic;
using net.velmevel.proto;

public class TActionClearClientTeam : TutorialAction
{
	private BattleTeamType m_type;
	private string m_secondryType;
	private bool m_deployOnly;
	
	public TActionClearClientTeam()
	{
	}
	
	public override void Execute()
	{
		// SIMPLE - don't touch player formation
		if (m_type != BattleTeamType.BattleTeam_None && m_type != BattleTeamType.BattleTeam_None )
		{
			HeroMgr heroMgr = PlayerMgr.Instance.GetLocalPlayer().HeroMgr;
			if (!m_deployOnly)
			{
				heroMgr.UpdateBattleTeams(m_type, new List<string>(), false, m_secondryType);
			}
			else
			{
				HeroMgr.BattleTeamSettings team = heroMgr.GetTeamSettings(m_type);
				if (null != team)
				{
					foreach (HeroMgr.BattleTeamHeroSettings item in team.heroes)
					{
						item.ClearPos();
					}
				}
			}
		}

		ActionComplete();
	}
	
	public override void LoadFrom(Spreadsheet ss, string tabName, int row)
	{
		m_type = ss.GetEnum<BattleTeamType>( tabName, "Team Type", row, BattleTeamType.BattleTeam_None );

		//HACK - really should be a formal parameter
		m_secondryType = ss.GetString( tabName, "Secondary Type", row, string.Empty );
		// An empty cell is turned into null, so UpdateBattleTeams receives null rather than an
		// empty string.
		if (string.IsNullOrEmpty(m_secondryType))
		{
			m_secondryType = null;
		}
		string deployOnly = ss.GetString( tabName, "Deploy Only", row, "No" ).ToUpper();
		// Any value containing Y after upper-casing counts as yes: "yes" gives true and the
		// default "No" gives false.
		m_deployOnly = deployOnly.Contains("Y");
	}

	public override TutorialAction MakeCopy()
	{
		TActionClearClientTeam copy = new TActionClearClientTeam();
		copy.m_type = m_type;
		copy.m_deployOnly = m_deployOnly;
		copy.m_secondryType = m_secondryType;
		return copy;
	}

	public override void UpdateAction()
	{
		
	}
	
	public override void OnEventTrigger(TutorialEventTrigger inTrigger)
	{
		
	}
}
