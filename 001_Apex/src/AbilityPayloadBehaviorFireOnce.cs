using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Applies the behavior once, on the first tick, and is done.
/// </summary>
public class AbilityPayloadBehaviorFireOnce : AbilityPayloadBehavior
{


	public AbilityPayloadBehaviorFireOnce(PayloadInfo info, AbilityDataBehavior behaviorData, bool isProc) : base(info, behaviorData, isProc)
	{

	}

	public override void Execute(IList<ICombatObject> targets, Transform location, Vector3 attackDirection)
	{
		base.Execute(targets, location, attackDirection);
		this.m_done = true;
	}
}
