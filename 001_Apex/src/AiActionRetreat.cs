/*
 * An action that sends a winning army back against its march direction and marks the AI
 * victorious. It succeeds once the army reaches that point or leaves the grid, and clears the
 * army's path on end.
 */
using UnityEngine;

using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;

[TaskCategory("WarTide/AI")]
public class AiActionRetreat : Action
{
	public SharedAI myAI;

	Vector3 retreatDirection;
	Vector3 retreatPoint;
	readonly float extraDistance = 24f;

	public override void OnStart()
	{
		base.OnStart();
		if(myAI.Value == null)
		{
			return;
		}
		
		retreatDirection = -CombatMgr.Instance.GetMarchDirection(myAI.Value.MyArmy.Team);
		
		// The distance is the army's distance from the march edge plus 24; an army 40 from the
		// edge aims at a point 64 behind it.
		float k_projExtraDistance = (myAI.Value.Position - CombatMgr.Instance.GetMarchEdge()).magnitude + extraDistance;
		retreatPoint = myAI.Value.Position + (retreatDirection * k_projExtraDistance);
		CombatMgr.Instance.MoveToPoint(myAI.Value.MyArmy.ArmyId, retreatPoint);

		myAI.Value.HasVictory();
	}
	
	public override TaskStatus OnUpdate()
	{
		if(myAI.Value == null)
		{
			return TaskStatus.Success;
		}
		
		if(CombatMgr.IsWithinRange(myAI.Value.Position, retreatPoint, 0f) || !PathUtility.IsOnGrid(myAI.Value.Position))
		{
			return TaskStatus.Success;
		}

		return TaskStatus.Running;
	}
	
	public override void OnEnd()
	{
		if(myAI.Value == null)
		{
			return;
		}
		CombatMgr.Instance.ClearPath(myAI.Value.MyArmy.ArmyId);
	}
}
