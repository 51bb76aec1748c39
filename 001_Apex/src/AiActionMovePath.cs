using UnityEngine;

using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using System;
using Apex.PathFinding;
using Apex;

[TaskCategory("WarTide/AI")]
public class AiActionMovePath : BehaviorDesigner.Runtime.Tasks.Action
{
	public SharedAI myAI;
	
	Path path;
	float timer;
	bool pathing;
	bool targeted = true;
	readonly float shortTimeout = 2.0f;
	readonly float longTimeout = 4.0f;

	public override void OnEnd()
	{
		// The path is cleared before the null check, so myAI must still be set when pathing is
		// true.
		if(pathing)
		{
			CombatMgr.Instance.ClearPath(myAI.Value.MyArmy.ArmyId);
			pathing = false;
		}
		if(myAI.Value == null)
		{
			return;
		}
		
		TargetPather.Instance.ClearPathFor(myAI.Value);
	}
}
