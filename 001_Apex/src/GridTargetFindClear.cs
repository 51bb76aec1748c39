/*
 * Asks the matchmaker for a clear path for each unit, targeted or not, that has no ally with a
 * lower column in its row, then finishes in one Update.
 */
using UnityEngine;

public class GridTargetFindClear : GridTargetProcess
{
	public GridTargetFindClear(TargetMgr inMgr, TargetMatchMaker inMatchMaker) : base(inMgr, inMatchMaker)
	{
	}

	public override void Start()
	{
		Initialize();
	}

	public override void Update()
	{
		foreach (ArmyAI army in m_allUnits)
		{
			if (IsFrontLiner(army))
			{
				if (VSDebug.enable) VSDebug.BeginSample("FindTarget 1.0");
				myMatchMaker.SetClearPath(army);
				if (VSDebug.enable) VSDebug.EndSample();
			}
		}

		Complete = true;
	}

	/// <summary>
	/// Enemies in the same row do not affect the answer; only allies ahead count.
	/// </summary>
	private bool IsFrontLiner(ArmyAI army)
	{
		foreach (ArmyAI otherArmy in m_allUnits)
		{
			if (otherArmy == army)
				continue;

			if (army.MyArmy.Team == otherArmy.MyArmy.Team)
			{
				if (otherArmy.MyArmy.DeployRow == army.MyArmy.DeployRow)
				{
					if (otherArmy.MyArmy.DeployColumn < army.MyArmy.DeployColumn)
						return false;
				}
			}
		}
		return true;
	}
}
