/*
 * Base payload behavior that applies itself to each living target in a list. It records every
 * target's army id in the shared PayloadInfo and remembers each object it executed on. Completion
 * is the m_done flag, which subclasses set.
 */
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

	/// <summary>
	/// Holds the objects this behavior has already run on; buff application checks it so a target
	/// is buffed only once.
	/// </summary>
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

	/// <summary>
	/// Applies the behavior to each living target: damage or heal as a combat command, or a buff
	/// through the BuffManager (once per target).
	/// </summary>
	public virtual void Execute(IList<ICombatObject> targets, Transform location, Vector3 attackDirection)
	{
		foreach (ICombatObject target in targets)
		{
			// Null and dead targets are skipped, so they are neither recorded nor added to
			// TargetedArmies.
			if (target == null || !target.ICO_IsAlive)
			{
				continue;
			}
			if (this.m_behaviorData.IsBuffType)
			{
				if (!this.HasExecutedOn(target))
				{
					BuffManager.Instance.AddBuff(new Buff(this.m_info.SequenceNumber, this.m_info.AbilityLevel, this.m_info.AbilityData, this.m_behaviorData, this.m_info.PayloadId, this.m_info.Owner, target));
				}
			}
			else
			{
				// A roll against the owner's critical chance; a chance of 0.25 makes it true about
				// a quarter of the time.
				bool critIfAllowed = UnityEngine.Random.value < this.m_info.Owner.ICO_Stats.CriticalChance;
				// The targeter's current location is used when there is one, and the target's own
				// position otherwise.
				Vector3 attackLocation = location != null ? location.position : target.ICO_Position;
				CommandRunner.Instance.Run(new CommandArmyTakeDamage(target.ICO_Id, this.m_info.Owner.ICO_Id, this.m_info.AbilityData.Name, this.m_info.PayloadData.Name, this.m_behaviorData.Name, attackDirection, attackLocation, critIfAllowed, this.FlankBonus, this.m_isProc, this.m_info.AbilityLevel));
			}
			// Every live target is recorded, including buff targets already handled, and a HashSet
			// ignores duplicates.
			this.m_info.TargetedArmies.Add(target.ICO_Id);
			this.OnExecuteTarget(target);
		}
	}

	protected void OnExecuteTarget(ICombatObject target)
	{
		if (!this.m_executedOn.Contains(target))
		{
			this.m_executedOn.Add(target);
		}
	}

	protected bool HasExecutedOn(ICombatObject target)
	{
		return this.m_executedOn.Contains(target);
	}

	public virtual bool IsDone()
	{
		return this.m_done;
	}

	public virtual void OnComplete()
	{
	}
}
