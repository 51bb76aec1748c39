/*
 * Gives slots to melee front-liners that earlier passes left without a target. Start lays a sight
 * line from each such unit along its team's march direction. Update then hands each one the
 * nearest open enemy slot that can be reached without crossing another unit's sight line. A served
 * unit's line is removed, which can uncover slots for the others, so rounds repeat until one
 * assigns nothing or no requester is left.
 */
using System.Collections.Generic;
using UnityEngine;

public partial class GridTargetFindBySight : GridTargetProcess
{
	/// <summary>
	/// Keyed by requester; holds a line only for front-line melee requesters that have not yet been
	/// served.
	/// </summary>
	private Dictionary<ArmyAI, SightLine> m_linePane = new	Dictionary<ArmyAI, SightLine>();

	public GridTargetFindBySight(TargetMgr inMgr, TargetMatchMaker inMatchMaker) : base(inMgr, inMatchMaker)
	{
	}

	public override void Start()
	{
		Initialize();
		m_linePane = new Dictionary<ArmyAI, SightLine>();
		foreach (ArmyAI requester in m_requesters)
		{
			if (!requester.IsRanged)
			{
				if (VSDebug.enable) VSDebug.BeginSample("FindTarget S.0");
				if (!HasOtherAlliedFrontLiners(requester))
				{
					SightLine pane = new	SightLine();
					pane.Origin = requester.Position;
					// 1000 units long, stretching the line far across the field from the unit.
					pane.End = pane.Origin + CombatMgr.Instance.GetMarchDirection(requester.MyArmy.Team) * 1000f;
					m_linePane.Add(requester, pane);
				}
				if (VSDebug.enable) VSDebug.EndSample();
			}
		}
	}

	public override void Update()
	{
		// Each round can only remove sight lines, and a round that assigns nothing sets Complete,
		// so the loop always ends.
		do
		{
			List<ArmyAI> requestFulfilled = new List<ArmyAI>();
			foreach (ArmyAI requester in m_requesters)
			{
				if (!requester.IsRanged)
				{
					if (!HasOtherAlliedFrontLiners(requester))
					{
						if (VSDebug.enable) VSDebug.BeginSample("FindTarget 2.0");


						// Candidates are rebuilt every round, because earlier assignments close
						// slots and remove lines.
						List<SlotCandidate> queue = FindVisibleOpenSlots(requester);
						SlotCandidate closestTargets = FindClosestTarget(requester, queue);
						
						if (closestTargets != null)
						{
							myMatchMaker.SetFlank(requester, closestTargets.Target.MyAI, closestTargets.Slot.SlotNumber);
							m_linePane.Remove(requester);
							requestFulfilled.Add(requester);
						}

						if (VSDebug.enable) VSDebug.EndSample();

					}
				}
			}

			// Removal waits until the loop has finished, since changing m_requesters inside its
			// foreach would throw.
			foreach (ArmyAI completed in requestFulfilled)
			{
				m_requesters.Remove(completed);
			}

			// Ranged requesters are never removed, so while any remain, the loop runs one more
			// round that ends with no assignments.
			if (requestFulfilled.Count > 0)
			{
			    Complete = m_requesters.Count == 0;
                    
            }
			else
			{
			    Complete = true;
            }

		} while (!Complete);
	}

	/// <summary>
	/// A target counts as unseen only when the segment from the requester to it crosses another
	/// requester's sight line; the requester's own line is ignored.
	/// </summary>
	private bool IsTargetInSight(ArmyAI requester, Vector3 targetPos)
	{
		foreach(KeyValuePair<ArmyAI, SightLine> other in m_linePane)
		{
			if (other.Key == requester)
				continue;

			if (Math3d.AreLineSegmentsCrossing(requester.Position, targetPos, other.Value.Origin, other.Value.End))
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// The open slots of the living enemies that the requester sees past the other sight lines.
	/// </summary>
	private List<SlotCandidate> FindVisibleOpenSlots(ArmyAI requester)
	{
		List<SlotCandidate> queue = new List<SlotCandidate>();
		foreach (TargetSlots slots in myTargetMgr.MyTargetSlots)
		{
			if (slots.MyTeam == requester.MyArmy.Team || !slots.MyAI.MyArmy.IsAlive)
			{
				continue;
			}
			foreach (SlotInfo slot in slots.MySlots)
			{
				// The point tested is the enemy position plus the slot's offset, the place the
				// unit would actually walk to.
				if (myMatchMaker.IsSlotOpen(slots.MyAI, slot.SlotNumber) && IsTargetInSight(requester, slots.MyPosition + slot.Offset))
				{
					SlotCandidate candidate = new SlotCandidate();
					candidate.Target = slots;
					candidate.Slot = slot;
					queue.Add(candidate);
				}
			}
		}
		return queue;
	}

	/// <summary>
	/// Distance is measured on the deploy grid after converting the slot position relative to the
	/// target's team: smallest row gap first, then column gap. Ties keep the earlier candidate, and
	/// an empty queue returns null.
	/// </summary>
	private SlotCandidate FindClosestTarget(ArmyAI requesterAI, List<SlotCandidate> queue)
	{
		SlotCandidate closestassignedQ = null;
		int closeRow = int.MaxValue;
		int closeCol = int.MaxValue;
		foreach (SlotCandidate qc in queue)
		{
			DeployGridPosition deployOfAssigned = CombatMgr.Instance.GetDeployRelativePos(qc.Target.MyTeam, qc.Target.MyPosition + qc.Slot.Offset);
			int rowDelta = Mathf.Abs(deployOfAssigned.y - requesterAI.MyArmy.DeployRow);
			int colDelta = Mathf.Abs(deployOfAssigned.x - requesterAI.MyArmy.DeployColumn);

			if (rowDelta < closeRow
				|| (rowDelta == closeRow && colDelta < closeCol))
			{
				closeRow = rowDelta;
				closeCol = colDelta;
				closestassignedQ = qc;
			}
		}
		return closestassignedQ;
	}

	/// <summary>
	/// The unit itself never counts, since its column is not lower than its own.
	/// </summary>
	private bool HasOtherAlliedFrontLiners(ArmyAI army)
	{
		foreach (ArmyAI otherArmy in m_allUnits)
		{
			if (otherArmy.MyArmy.Team == army.MyArmy.Team)
			{
				if (otherArmy.MyArmy.DeployRow == army.MyArmy.DeployRow)
				{
					if (otherArmy.MyArmy.DeployColumn < army.MyArmy.DeployColumn)
						return true;
				}
			}
		}
		return false;
	}

	private sealed class	SightLine
	{
		public	Vector3	Origin;
		public	Vector3	End;
	}

	private sealed class	SlotCandidate
	{
		public	TargetSlots	Target;
		public	SlotInfo	Slot;
	}

}
