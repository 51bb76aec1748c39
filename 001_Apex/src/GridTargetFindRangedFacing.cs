/*
 * Works like the general ranged pass, flanking on slot 0 for ranged requesters with fewer than two
 * allies ahead. The difference is that only enemies in the requester's own row are considered, and
 * the one with the lowest column is picked. The pass finishes in one Update.
 */
using UnityEngine;

public class GridTargetFindRangedFacing : GridTargetProcess
{
	public GridTargetFindRangedFacing(TargetMgr inMgr, TargetMatchMaker inMatchMaker) : base(inMgr, inMatchMaker)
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
				if (VSDebug.enable) VSDebug.BeginSample("FindTarget S.2");

				if (HasFewerThanTwoAlliesAhead(requester))
				{
					ArmyAI cloeast = FindClosestEnemyInRow(requester);
					if (cloeast != null)
					{
						myMatchMaker.SetFlank(requester, cloeast, 0);
					}
				}

				if (VSDebug.enable) VSDebug.EndSample();
			}
		}
		Complete = true;
	}


	private bool HasFewerThanTwoAlliesAhead(ArmyAI army)
	{
		int counter = 0;
		foreach (ArmyAI otherArmy in m_allUnits)
		{
			if (otherArmy.MyArmy.Team == army.MyArmy.Team)
			{
				if (otherArmy.MyArmy.DeployRow == army.MyArmy.DeployRow)
				{
					if (otherArmy.MyArmy.DeployColumn < army.MyArmy.DeployColumn)
						counter++;
				}
			}
		}

		// For example, a unit at column 2 with allies at columns 0 and 1 counts 2 and gets no
		// target here.
		return counter < 2;
	}


	/// <summary>
	/// Returns null when no enemy shares the row. Equal columns keep the enemy met first.
	/// </summary>
	private ArmyAI FindClosestEnemyInRow(ArmyAI army)
	{
		ArmyAI targetAI = null;
		foreach (ArmyAI otherArmy in m_allUnits)
		{
			if (otherArmy == army)
				continue;

			if (army.MyArmy.Team != otherArmy.MyArmy.Team)
			{
				if (otherArmy.MyArmy.DeployRow == army.MyArmy.DeployRow)
				{
					//Check against Row and Cols
					if (targetAI == null
						|| otherArmy.MyArmy.DeployColumn <  targetAI.MyArmy.DeployColumn)
					{
						targetAI = otherArmy;
					}
				}
			}
		}
		return targetAI;
	}


}
