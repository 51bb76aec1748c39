using UnityEngine;

/// <summary>
/// Adds nothing to the base, so it never sets m_done on its own.
/// </summary>
public class AbilityPayloadBehaviorFireOnce : AbilityPayloadBehavior
{


	public AbilityPayloadBehaviorFireOnce(PayloadInfo info, AbilityDataBehavior behaviorData, bool isProc) : base(info, behaviorData, isProc)
	{

	}
}
