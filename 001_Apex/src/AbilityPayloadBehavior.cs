using System;
using System.Collections.Generic;
using net.velmevel.proto;
using UnityEngine;

public class AbilityPayloadBehavior
{
	protected bool m_done;

	protected bool m_isProc;

	protected PayloadInfo m_info;

	protected AbilityDataBehavior m_behaviorData;

	private HashSet<ICombatObject> m_executedOn = new HashSet<ICombatObject>();

	public AbilityPayloadBehavior(PayloadInfo info, AbilityDataBehavior behaviorData, bool isProc)
	{
		this.m_info = info;
		this.m_behaviorData = behaviorData;
		this.m_isProc = isProc;
		this.FlankBonus = FlankBonus.FLANK_BONUS_NONE;
	}

	public FlankBonus FlankBonus { get; set; }

	public virtual void Update()
	{
	}

	public virtual void Execute(IList<ICombatObject> targets, Transform location, Vector3 attackDirection)
	{
	}

	/// <summary>
	/// Records each target at most once; HasExecutedOn lets subclasses skip targets they already
	/// hit.
	/// </summary>
	protected void OnExecuteTarget(ICombatObject target)
	{
		if (!this.m_executedOn.Contains(target))
		{
			bool flag = this.m_executedOn.Add(target);
		}
	}

	protected bool HasExecutedOn(ICombatObject target)
	{
		return this.m_executedOn.Contains(target);
	}

	/// <summary>
	/// Base behaviors report done only when a subclass sets m_done.
	/// </summary>
	public virtual bool IsDone()
	{
		return this.m_done;
	}

	public virtual void OnComplete()
	{
	}
}
