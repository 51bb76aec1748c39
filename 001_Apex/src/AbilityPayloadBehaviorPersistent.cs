using net.velmevel.proto;
using UnityEngine;

public class AbilityPayloadBehaviorPersistent : AbilityPayloadBehavior
{
	private float m_elapsedTime;

	private float m_persistTime;

	private bool m_timeStarted;

	public AbilityPayloadBehaviorPersistent(PayloadInfo info, AbilityDataBehavior behaviorData, bool isProc) : base(info, behaviorData, isProc)
	{
		// Duration is the level's persist time plus the owner's ASM_PayloadPersistTime bonus, e.g. 5
		// + 2 = 7 seconds.
		this.m_persistTime = this.m_info.PayloadData.GetPersistTime(this.m_info.AbilityLevel) + this.m_info.PayloadData.StatMods.GetTotalModValue(AbilityStatModType.ASM_PayloadPersistTime, this.m_info.Owner.ICO_Stats);
	}

	/// <summary>
	/// The persist time runs from the first tick.
	/// </summary>
	public override void Execute(System.Collections.Generic.IList<ICombatObject> targets, Transform location, Vector3 attackDirection)
	{
		this.m_timeStarted = true;
		base.Execute(targets, location, attackDirection);
	}

	public override void Update()
	{
		// Time counts only once m_timeStarted is set.
		if (this.m_timeStarted)
		{
			this.m_elapsedTime += CombatTimebase.Instance.DeltaTime;
		}
		// A base persist time of -1 means the effect never expires on its own.
		if (this.m_info.PayloadData.GetPersistTime(0) != -1f && this.m_elapsedTime >= this.m_persistTime)
		{
			this.m_done = true;
		}
	}
}
