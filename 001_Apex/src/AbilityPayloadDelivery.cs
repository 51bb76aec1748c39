/*
 * Base delivery that only stores its targets on Start. IsDone stays false after Start unless
 * m_isDone is set and m_active is cleared, and only subclasses can do that.
 */
using System.Collections.Generic;
using UnityEngine;

public class AbilityPayloadDelivery
{
	protected bool m_active;

	protected bool m_isDone;

	protected PayloadInfo m_info;

	protected IList<ICombatObject> m_targets;

	public AbilityPayloadDelivery(PayloadInfo info)
	{
		this.m_info = info;
	}

	public virtual void Start(IList<ICombatObject> targets)
	{
		this.m_targets = targets;
		this.m_isDone = false;
		this.m_active = true;
	}

	public virtual void Update()
	{
	}

	public bool IsDone()
	{
		return this.m_isDone && !this.m_active;
	}

	public virtual void OnComplete()
	{
	}

	public virtual void OnProjectileFired(int initiatorId, int targetId)
	{
		Debug.LogError("Got a fire event for a non-projectile delivery!");
	}
}
