/*
 * Runs the targeting passes in a fixed order: clear path, facing, adjacent, sight, then ranged.
 * Start queues fresh pass objects, and one Update call runs them all to the end, starting each
 * pass once the previous one reports Complete. Each pass rebuilds its requester list in its own
 * Start, so it only sees units that earlier passes left without a target. Clear and Reset drop
 * whatever is still queued.
 */
using System.Collections.Generic;
using UnityEngine;

public class GridTargetFinder
{
	private TargetMgr myTargetMgr;
	private TargetMatchMaker myMatchMaker;

	private List<GridTargetProcess> m_targetprocesses = new List<GridTargetProcess>();
	private GridTargetProcess m_activeProcess;

	public bool TargetingInProgress { get; private set; }

	public GridTargetFinder(TargetMgr inMgr, TargetMatchMaker inMatchMaker)
	{
		myTargetMgr = inMgr;
		myMatchMaker = inMatchMaker;
		TargetingInProgress = false;
	}

	public void Start()
	{
		m_targetprocesses = new List<GridTargetProcess>();
		m_activeProcess = null;
		m_targetprocesses.Add(new GridTargetFindClear(myTargetMgr, myMatchMaker));
		m_targetprocesses.Add(new GridTargetFindFacing(myTargetMgr, myMatchMaker));
		m_targetprocesses.Add(new GridTargetFindAdjacent(myTargetMgr, myMatchMaker));
		m_targetprocesses.Add(new GridTargetFindBySight(myTargetMgr, myMatchMaker));
		m_targetprocesses.Add(new GridTargetFindRanged(myTargetMgr, myMatchMaker));
		TargetingInProgress = true;
	}

	/// <summary>
	/// The loop runs until the queue is empty, which relies on every pass eventually setting
	/// Complete. Called without Start, the queue is empty, and the method only clears
	/// TargetingInProgress.
	/// </summary>
	public void Update()
	{
		do
		{
			if (m_activeProcess != null)
			{
				m_activeProcess.Update();
				if (m_activeProcess.Complete)
					m_activeProcess = null;
			}

			// A newly started pass is updated on the next round of the loop, so its Start always
			// runs before its first Update.
			if (m_activeProcess == null)
			{
				if (m_targetprocesses.Count > 0)
				{
					m_activeProcess = m_targetprocesses[0];
					m_targetprocesses.RemoveAt(0);
					m_activeProcess.Start();
				}
			}
		} while (m_activeProcess	!= null);

		TargetingInProgress = false;

	}

	public void Reset()
	{
		Clear();
	}

	public void Clear()
	{
		TargetingInProgress = false;
		m_targetprocesses = new List<GridTargetProcess>();
		m_activeProcess = null;
	}

}
