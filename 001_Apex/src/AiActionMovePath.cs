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
		// The army's path is cleared only while myAI is still set; pathing is reset either way.
		if(pathing)
		{
			if(myAI.Value != null)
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
