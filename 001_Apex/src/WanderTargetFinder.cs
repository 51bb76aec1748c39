/*
 * Gathers positions an army could wander to from the slot layouts TargetMgr keeps per army: open
 * attack slots around living enemies, free slots around living allies, or free slots around the
 * most hurt ally. Each list leaves out positions the match maker already holds as wander points. A
 * slot position is its army's position plus the slot offset.
 */
using UnityEngine;
using System.Collections.Generic;

public class WanderTargetFinder
{
	TargetMgr targetMgr;
	TargetMatchMaker matchMaker;

	public WanderTargetFinder(TargetMgr inMgr, TargetMatchMaker inMatchMaker)
	{
		targetMgr = inMgr;
		matchMaker = inMatchMaker;
	}

	public List<Vector3> GetPossibleAttackSlots(ArmyAI inAi)
	{
		List<Vector3> result = new List<Vector3>();
		var enemySlots = GetEnemySlots(inAi);
		foreach (var targetSlots in enemySlots)
		{
			foreach (var slot in targetSlots.MySlots)
			{
				if (matchMaker.IsSlotOpen(targetSlots.MyAI, slot.SlotNumber))
				{
					var slotPosition = targetSlots.MyPosition + slot.Offset;
					var direction = slotPosition - inAi.Position;
					// The direction runs from the asking army to the slot and the test starts at
					// the target's position, so which slots pass depends on where the asking army
					// stands.
					if (OUtility.IsForwardOf(targetSlots.MyPosition, direction, slotPosition))
					{
						if (!matchMaker.IsWanderPoint(slotPosition))
						{
							result.Add(slotPosition);
						}
					}
				}
			}
		}
		return result;
	}

	IList<TargetSlots> GetEnemySlots(ArmyAI inAi)
	{
		List<TargetSlots> result = new List<TargetSlots>();
		foreach (TargetSlots slots in targetMgr.MyTargetSlots)
		{
			// Only the team check filters here; the asking army's own slots share its team and are
			// never included.
			if (slots.MyTeam != inAi.MyArmy.Team)
			{
				var targetAi = slots.MyAI;
				bool isAlive = targetAi.MyArmy.IsAlive;
				if (isAlive)
				{
					result.Add(slots);
				}
			}
		}
		return result;
	}

	IList<TargetSlots> GetAllySlots(ArmyAI inAi)
	{
		List<TargetSlots> result = new List<TargetSlots>();
		foreach (TargetSlots slots in targetMgr.MyTargetSlots)
		{
			if (slots.MyAI != inAi)
			{
				if (slots.MyTeam == inAi.MyArmy.Team)
				{
					var targetAi = slots.MyAI;
					bool isAlive = targetAi.MyArmy.IsAlive;
					if (isAlive)
					{
						result.Add(slots);
					}
				}
			}
		}
		return result;
	}

	/// <summary>
	/// The free slots around the living armies of the asking army's side, skipping spots already
	/// taken as wander points.
	/// </summary>
	public List<Vector3> GetFriendSlots(ArmyAI inAi)
	{
		List<Vector3> result = new List<Vector3>();
		foreach (TargetSlots slots in GetAllySlots(inAi))
		{
			AddFreeSlots(slots, result);
		}
		return result;
	}

	/// <summary>
	/// The free slots around the ally with the lowest share of its health left.
	/// </summary>
	public List<Vector3> GetLowHealthFriend(ArmyAI inAi)
	{
		List<Vector3> result = new List<Vector3>();
		TargetSlots neediest = null;
		float lowest = float.MaxValue;
		foreach (TargetSlots slots in GetAllySlots(inAi))
		{
			ArmyStats stats = slots.MyAI.MyArmy.Stats;
			// The share is current over max HP, with max floored at 1 so a zero max does not
			// divide by zero; 30 of 120 gives 0.25. Ties keep the first ally found, and no allies
			// gives an empty list.
			float share = (float)stats.CurrentHp / Mathf.Max(stats.MaxHp, 1);
			if (share < lowest)
			{
				lowest = share;
				neediest = slots;
			}
		}
		if (neediest != null)
		{
			AddFreeSlots(neediest, result);
		}
		return result;
	}

	void AddFreeSlots(TargetSlots slots, List<Vector3> result)
	{
		foreach (var slot in slots.MySlots)
		{
			// Unlike GetPossibleAttackSlots, this does not ask whether the slot is open, only
			// whether it is already a wander point.
			var slotPosition = slots.MyPosition + slot.Offset;
			if (!matchMaker.IsWanderPoint(slotPosition))
			{
				result.Add(slotPosition);
			}
		}
	}
}
