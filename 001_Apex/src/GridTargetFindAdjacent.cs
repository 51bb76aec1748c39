/*
 * Melee units that still lack a target, stand first in their row and share no row with an enemy
 * are sent to flank an enemy deployed exactly one row away. The closest enemy is chosen by column,
 * then higher speed, then lower physical defense. The matchmaker gets slot 2 or 4, depending on
 * team and which side the enemy lies. The pass finishes in a single Update.
 */
using System.Collections.Generic;
using UnityEngine;

public class GridTargetFindAdjacent : GridTargetProcess
{
	public GridTargetFindAdjacent(TargetMgr inMgr, TargetMatchMaker inMatchMaker) : base(inMgr, inMatchMaker)
	{
	}

	public override void Start()
	{
		Initialize();
	}


	public override void Update()
	{
		foreach (ArmyAI requester in m_requesters)
		{
			if (!requester.IsRanged)
			{
				if (VSDebug.enable) VSDebug.BeginSample("FindTarget 3.0");

				List<ArmyAI> units = GetAdjacentsInFront(requester);
				if (units != null)
				{
					// Null here means no enemy sits one row away, so nothing is assigned.
					ArmyAI cloeast = GetClosestAdjacentInFront(requester, units);
					if (cloeast != null)
					{
						int slotID = GetNearestSlotWithValidChoices(requester, cloeast);
						myMatchMaker.SetFlank(requester, cloeast, slotID);
					}
				}

				if (VSDebug.enable) VSDebug.EndSample();
			}
		}
		Complete = true;
	}

	private List<ArmyAI> GetAdjacentsInFront(ArmyAI armyAI)
	{
		List<ArmyAI> results = new List<ArmyAI>();
		foreach (ArmyAI army in m_allUnits)
		{
			if (army == armyAI)
				continue;

			// Returning null abandons the whole search. That happens when an ally with a lower
			// column shares the requester's row, or when any enemy shares its row.
			if (armyAI.MyArmy.DeployRow == army.MyArmy.DeployRow)
			{
				if (armyAI.MyArmy.Team == army.MyArmy.Team)
				{
					if (army.MyArmy.DeployColumn < armyAI.MyArmy.DeployColumn)
						return null;
				}
				else
				{
					return null;
				}
			}

			if (armyAI.MyArmy.Team != army.MyArmy.Team)
			{
				int rowDelta = Mathf.Abs(army.MyArmy.DeployRow - armyAI.MyArmy.DeployRow);
				if (rowDelta == 1)
					results.Add(army);
			}
		}
		return results;
	}

	private ArmyAI GetClosestAdjacentInFront(ArmyAI requesterAI, List<ArmyAI> adjacents)
	{
		ArmyAI targetAI = null;
		int closestRowDelta =  int.MaxValue;
		int closestColDelta =  int.MaxValue;
		foreach (ArmyAI adjacent in adjacents)
		{
			//First FindInList is by closest in col and row
			if (adjacent.MyArmy.Team != requesterAI.MyArmy.Team)
			{
				//Check against Row and Cols
				int rowDelta = Mathf.Abs(adjacent.MyArmy.DeployRow - requesterAI.MyArmy.DeployRow);
				// This is the enemy's own column, not a difference, so lower columns win. Every
				// listed enemy has rowDelta 1, so the row test only matters for the first pick.
				int colDelta = adjacent.MyArmy.DeployColumn;
				// A complete tie on row, column, speed and defense keeps the unit met first.
				if (targetAI == null
					|| rowDelta <  closestRowDelta
					|| (rowDelta == closestRowDelta && colDelta <  closestColDelta)
					|| (rowDelta == closestRowDelta && colDelta == closestColDelta && adjacent.MyArmy.Stats.Speed > targetAI.MyArmy.Stats.Speed)
					|| (rowDelta == closestRowDelta && colDelta == closestColDelta && adjacent.MyArmy.Stats.Speed == targetAI.MyArmy.Stats.Speed && adjacent.MyArmy.Stats.PhysicalDef < targetAI.MyArmy.Stats.PhysicalDef))
				{
					targetAI = adjacent;
					closestRowDelta = rowDelta;
					closestColDelta = colDelta;
				}
			}
		}
		return targetAI;
	}



	/// <summary>
	/// Ranged attackers get slot 0. Friendly attackers get slot 4 when their row is above the
	/// defender's, enemy attackers when it is below, and slot 2 otherwise. For example, attacker
	/// row 3 against defender row 2 gives 4 for the friendly team and 2 for the enemy team.
	/// </summary>
	private int GetNearestSlotWithValidChoices(ArmyAI attacker, ArmyAI defender)
	{
		if (attacker.IsRanged)
			return 0;

		if (attacker.MyArmy.Team == net.velmevel.proto.Team.TEAM_FRIEND)
		{
			if (attacker.MyArmy.DeployRow > defender.MyArmy.DeployRow)
				return 4;
			else
				return 2;
		}
		else
		{
			if (attacker.MyArmy.DeployRow < defender.MyArmy.DeployRow)
				return 4;
			else
				return 2;
		}
	}

}
