/*
 * Pairs each untargeted melee front-liner with the nearest enemy in its own row when both have
 * slot 1 open. A ranged enemy is flanked on slot 1, while a melee enemy becomes a matched pair.
 * The pass finishes in one Update.
 */
using System.Collections.Generic;
using UnityEngine;

public class GridTargetFindFacing : GridTargetProcess
{
	public GridTargetFindFacing(TargetMgr inMgr, TargetMatchMaker inMatchMaker) : base(inMgr, inMatchMaker)
	{
	}

	public override void Start()
	{
		Initialize();
	}

	public override void Update()
	{
		List<ArmyAI> requestFulfilled = new List<ArmyAI>();

		foreach (ArmyAI requester in m_requesters)
		{
			if (!requester.IsRanged)
			{
				if (VSDebug.enable) VSDebug.BeginSample("FindTarget S.1");

				// Both units of a pair are recorded, so an enemy that was already paired is
				// skipped when its own turn comes later in the loop.
				if (!requestFulfilled.Contains(requester))
				{
					if (myMatchMaker.IsSlotOpen(requester, 1))
					{
						ArmyAI closeFace = GetCloestFacers(requester);
						if (closeFace != null)
						{
							requestFulfilled.Add(requester);
							requestFulfilled.Add(closeFace);
							if (closeFace.IsRanged)
							{
								myMatchMaker.SetFlank(requester, closeFace, 1);
							}
							else
							{
								myMatchMaker.SetMatchedPair(requester, closeFace, 1);
							}
						}
					}
				}

				if (VSDebug.enable) VSDebug.EndSample();

			}
		}
		Complete = true;
	}


	/// <summary>
	/// Returns null as soon as an ally stands ahead in the row. Otherwise only the lowest-column
	/// enemy in the row decides: if its slot 1 is closed, the result is null even when a farther
	/// enemy is open. For example, enemies at columns 0 (closed) and 2 (open) give null in either
	/// visiting order.
	/// </summary>
	private ArmyAI GetCloestFacers(ArmyAI army)
	{
		ArmyAI target = null;
		ArmyAI nearest = null;
		foreach (ArmyAI otherArmy in m_allUnits)
		{
			if (otherArmy == army)
				continue;

			if (army.MyArmy.Team == otherArmy.MyArmy.Team)
			{
				if (otherArmy.MyArmy.DeployRow == army.MyArmy.DeployRow)
				{
					if (otherArmy.MyArmy.DeployColumn < army.MyArmy.DeployColumn)
						return null;
				}
			}
			else
			{
				if (otherArmy.MyArmy.DeployRow == army.MyArmy.DeployRow)
				{
					if (nearest == null
						|| otherArmy.MyArmy.DeployColumn < nearest.MyArmy.DeployColumn)
					{
						nearest = otherArmy;
						if (myMatchMaker.IsSlotOpen(otherArmy, 1))
						{
							target = otherArmy;
						}
						else
						{
							target = null;
						}
					}
				}
			}
		}
		return target;
	}
}
