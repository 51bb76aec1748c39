/*
 * Fires commander abilities automatically for one team during combat. Once a team is set and
 * StartCombat runs, Update reads the team's energy and army list from the ICombatInfoProvider
 * found on a parent. It fires each army's ability as energy allows and tracks fired armies, so
 * each fires once per round. When all armies have fired, the round starts over. For the enemy team
 * it waits while combat is paused or the ability queue is not empty.
 */
using System.Collections.Generic;
using net.velmevel.proto;
using UnityEngine;

public partial class EnemyBot : MonoBehaviour
{
	private ICombatInfoProvider m_infoProvider;

	private IList<UICombatArmyInfo> m_armies;

	private bool m_combatActive;

	private Team m_team;

	/// <summary>
	/// Ids of armies already fired this round; its count is compared with the army count to detect
	/// the end of the round.
	/// </summary>
	private HashSet<int> m_firedArmies = new HashSet<int>();

	private void Start()
	{
		m_infoProvider = base.gameObject.GetComponentInParent<ICombatInfoProvider>();
		if (m_infoProvider == null)
		{
			Debug.LogError("EnemyBot couldn't find ICombatInfoProvider");
			enabled = false;
		}
	}

	public void StartCombat()
	{
		if (enabled && m_team != Team.TEAM_UNKNOWN)
		{
			Reset();
			m_combatActive = true;
		}
	}

	public void StopCombat()
	{
		Reset();
	}

	public void Reset()
	{
		m_firedArmies.Clear();
		// Nulling the list makes the next active Update fetch a fresh one from the provider.
		m_armies = null;
		m_combatActive = false;
	}

	public void SetTeam(Team team)
	{
		m_team = team;
	}

	private void Update()
	{
		// Any team other than the enemy fires regardless of pause or queued abilities; only the
		// enemy team waits for unpaused combat and an empty ability queue.
		if (m_combatActive && (m_team != Team.TEAM_ENEMY || (!CombatTimebase.Instance.CombatPaused && CombatMgr.Instance.IsAbilityQueueEmpty())))
		{
			// Energy is re-read every frame, so spent energy is deducted locally only within one
			// FireArmies call.
			m_infoProvider.GetEnergy(m_team == Team.TEAM_FRIEND, out var energy, out var maxEnergy);
			if (m_armies == null)
			{
				m_armies = m_infoProvider.GetArmies(m_team == Team.TEAM_FRIEND);
			}
			if (!AllArmiesFired() && m_armies != null)
			{
				FireArmies(m_armies, energy);
			}
			if (AllArmiesFired())
			{
				m_firedArmies.Clear();
			}
		}
	}

	/// <summary>
	/// Fires, in list order, the ability of each army not yet fired this round whose cost the
	/// energy still covers; an army with no ability has nothing to fire and counts as fired.
	/// </summary>
	private void FireArmies(IList<UICombatArmyInfo> armies, float energy)
	{
		foreach (UICombatArmyInfo army in armies)
		{
			if (m_firedArmies.Contains(army.id) || (army.hasAbility && army.abilityCost > energy))
			{
				continue;
			}
			if (army.hasAbility)
			{
				m_infoProvider.TriggerCommanderAbility(army.id, false);
				energy -= army.abilityCost;
			}
			m_firedArmies.Add(army.id);
		}
	}

	private bool AllArmiesFired()
	{
		// Compares counts only, assuming every fired id belongs to the current army list.
		if (m_armies != null && m_armies.Count == m_firedArmies.Count)
		{
			return true;
		}
		return false;
	}
}
