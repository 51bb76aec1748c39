using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The armies of the current battle, by army id, with their AIs. Each clear starts a new process,
/// so what was worked out for the armies of an earlier battle can tell it is stale.
/// </summary>
public class CombatObjMgr
{
	private static CombatObjMgr s_instance = null;

	private readonly Dictionary<int, Army> m_armies = new Dictionary<int, Army>();

	private readonly List<Army> m_order = new List<Army>();

	public static CombatObjMgr Instance
	{
		get
		{
			if (s_instance == null)
			{
				s_instance = new CombatObjMgr();
			}
			return s_instance;
		}
	}

	public int ProcessId { get; private set; }

	public void Add(Army army)
	{
		Remove(army.ArmyId);
		army.ProcessId = ProcessId;
		m_armies.Add(army.ArmyId, army);
		m_order.Add(army);
	}

	/// <summary>
	/// Null for an unknown id.
	/// </summary>
	public Army GetArmy(int armyId)
	{
		Army army;
		return m_armies.TryGetValue(armyId, out army) ? army : null;
	}

	public ArmyAI GetAI(int armyId)
	{
		Army army = GetArmy(armyId);
		return army != null ? army.GetComponent<ArmyAI>() : null;
	}

	/// <summary>
	/// A copy in the order the armies were added, so callers may remove armies while going
	/// through it.
	/// </summary>
	public IList<Army> GetAllArmies()
	{
		return new List<Army>(m_order);
	}

	public IList<ArmyAI> GetAllAIs()
	{
		List<ArmyAI> ais = new List<ArmyAI>();
		foreach (Army army in m_order)
		{
			ArmyAI ai = army != null ? army.GetComponent<ArmyAI>() : null;
			if (ai != null)
			{
				ais.Add(ai);
			}
		}
		return ais;
	}

	/// <summary>
	/// Takes the army out of the battle and destroys its object.
	/// </summary>
	public void Remove(int armyId)
	{
		Army army = GetArmy(armyId);
		if (army == null)
		{
			return;
		}
		m_armies.Remove(armyId);
		m_order.Remove(army);
		Object.Destroy(army.gameObject);
	}

	/// <summary>
	/// Destroys every army and starts a new process.
	/// </summary>
	public void Clear()
	{
		foreach (Army army in m_order)
		{
			if (army != null)
			{
				Object.Destroy(army.gameObject);
			}
		}
		m_armies.Clear();
		m_order.Clear();
		ProcessId++;
	}
}
