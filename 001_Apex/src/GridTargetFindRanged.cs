/*
 * Each untargeted ranged unit with fewer than two allies ahead of it in its row is sent to flank,
 * on slot 0, the nearest enemy anywhere on the field. The enemy is chosen by smallest row gap,
 * then lowest column, then higher speed, then lower physical defense. The pass finishes in one
 * Update.
 */
using UnityEngine;

public class GridTargetFindRanged : GridTargetProcess
{

	public GridTargetFindRanged(TargetMgr inMgr, TargetMatchMaker inMatchMaker) : base(inMgr, inMatchMaker)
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
			if (requester.IsRanged)
			{
				if (HasFewerThanTwoAlliesAhead(requester))
				{
					if (VSDebug.enable) VSDebug.BeginSample("FindTarget 4.0");
					ArmyAI cloeast = FindClosestEnemy(requester);
					if (cloeast != null)
					{
						myMatchMaker.SetFlank(requester, cloeast, 0);
					}
					if (VSDebug.enable) VSDebug.EndSample();
				}
			}
		}

		Complete = true;
	}

	/// <summary>
	/// Counts allies in the same row with a lower column; the unit itself is never counted. For
	/// example, allies at columns 0 and 1 ahead of a unit at column 2 give a count of 2, and the
	/// result is false.
	/// </summary>
	private bool HasFewerThanTwoAlliesAhead(ArmyAI army)
	{
		int counter = 0;
		foreach (ArmyAI otherArmy in m_allUnits)
		{
			if (otherArmy.MyArmy.Team != army.MyArmy.Team)
				continue;

			if (otherArmy.MyArmy.DeployRow != army.MyArmy.DeployRow)
				continue;

			if (otherArmy.MyArmy.DeployColumn < army.MyArmy.DeployColumn)
				counter++;
		}

		return	counter	<	2;
	}


	private ArmyAI FindClosestEnemy(ArmyAI army)
	{
		ArmyAI targetAI = null;
		int closestRowDelta =  int.MaxValue;
		int closestColDelta =  int.MaxValue;
		foreach (ArmyAI otherArmy in m_allUnits)
		{
			if (otherArmy.MyArmy.Team == army.MyArmy.Team)
				continue;

			//Checks against Rows and Cols
			int rowDelta = Mathf.Abs(otherArmy.MyArmy.DeployRow - army.MyArmy.DeployRow);
			// This is the enemy's absolute column, not a gap. For example, with enemies at row gap
			// 1 and column 3 and at row gap 1 and column 0, the column 0 enemy wins, and any enemy
			// at row gap 0 beats both.
			int colDelta = otherArmy.MyArmy.DeployColumn;
			// A complete tie keeps the enemy met first in m_allUnits.
			if (targetAI == null
				|| rowDelta <  closestRowDelta
				|| (rowDelta == closestRowDelta && colDelta <  closestColDelta)
				|| (rowDelta == closestRowDelta && colDelta == closestColDelta && otherArmy.MyArmy.Stats.Speed > targetAI.MyArmy.Stats.Speed)
				|| (rowDelta == closestRowDelta && colDelta == closestColDelta && otherArmy.MyArmy.Stats.Speed == targetAI.MyArmy.Stats.Speed && otherArmy.MyArmy.Stats.PhysicalDef < targetAI.MyArmy.Stats.PhysicalDef))
			{
				targetAI = otherArmy;
				closestRowDelta = rowDelta;
				closestColDelta = colDelta;
			}
		}
		return targetAI;
	}


}
