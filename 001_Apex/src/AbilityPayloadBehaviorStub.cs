/*
 * A behavior that reports done from construction and adds nothing else.
 */
using UnityEngine;

public class AbilityPayloadBehaviorStub : AbilityPayloadBehavior
{
	public AbilityPayloadBehaviorStub(PayloadInfo info, AbilityDataBehavior behaviorData, bool isProc) : base(info, behaviorData, isProc)
	{
		this.m_done = true;
	}
}
