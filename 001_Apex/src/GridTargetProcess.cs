/*
 * Base for a single targeting pass. Start must call Initialize to take the current units and
 * requesters, and Update must set Complete, because GridTargetFinder keeps looping until it does.
 */
using System.Collections.Generic;
using UnityEngine;

public abstract class GridTargetProcess
{
	protected TargetMgr myTargetMgr;
	protected TargetMatchMaker myMatchMaker;

	protected List<ArmyAI> m_allUnits = new List<ArmyAI>();
	protected List<ArmyAI> m_requesters = new List<ArmyAI>();

	public bool Complete { get; protected set; }

	public GridTargetProcess(TargetMgr inMgr, TargetMatchMaker inMatchMaker)
	{
		myTargetMgr = inMgr;
		myMatchMaker = inMatchMaker;
		Complete = false;
	}

	public abstract void Start();

	public abstract void Update();


	protected void Initialize()
	{
		// Copied into a new list, so the pass works on a snapshot. A unit counts as a requester
		// when the matchmaker reports no target for it at the moment this runs.
		m_allUnits = new List<ArmyAI>(CombatObjMgr.Instance.GetAllAIs());
		m_requesters = new List<ArmyAI>();
		foreach (ArmyAI army in m_allUnits)
		{
			if (!myMatchMaker.HasTarget(army))
			{
				m_requesters.Add(army);
			}
		}
	}
}
