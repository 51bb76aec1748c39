/*
 * Assigns enemy targets to armies in a fixed order. FindTargetsFor collects armies without
 * duplicates, and Update works through them one step at a time or all at once. Non-ranged armies
 * wait in pending until BuildQueues splits the living ones into a front-clear queue and a blocked
 * queue. Each queue is sorted by how evenly the other queued armies lie above and below an army's
 * deploy row. ProcessNext pairs the head of a queue with the nearest open enemy slot that three
 * unobstructed raycasts can reach, while ProcessRanged pairs each ranged army with the nearest
 * living enemy and makes no line check.
 */
using net.velmevel.proto;
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class LosMarchTargetFinder
{
    /// <summary>
    /// Armies waiting to be sorted into the two queues. Ranged armies are added here as well as to
    /// rangedPending.
    /// </summary>
    private List<ArmyAI> pending = new List<ArmyAI>();
    /// <summary>
    /// Ranged armies waiting for ProcessRanged, which handles the whole list in one call.
    /// </summary>
    private List<ArmyAI> rangedPending = new List<ArmyAI>();
    /// <summary>
    /// Built by BuildQueues and consumed from index 0. Update serves this queue before
    /// blockedQueue.
    /// </summary>
    private List<QueueEntry> frontClearQueue = new List<QueueEntry>();
    private List<QueueEntry> blockedQueue = new List<QueueEntry>();
    private List<GizmoRay> gizmoRays = new List<GizmoRay>();
    private TargetMgr targetMgr;
    private TargetMatchMaker matchMaker;
    public LosMarchTargetFinder(TargetMgr inMgr, TargetMatchMaker inMatchMaker)
    {
        this.targetMgr = inMgr;
        this.matchMaker = inMatchMaker;
        this.TargetingInProgress = false;
    }

    /// <summary>
    /// Each pass does at most one queue step: the front-clear head, else the blocked head, else a
    /// rebuild from pending. Separately, each pass also handles the whole ranged list. With single
    /// true only one pass runs; otherwise passes repeat until one finds nothing to do. Example:
    /// three front-clear entries and no ranged armies take four passes, the last one idle.
    /// TargetingInProgress ends true if any pass did work.
    /// </summary>
    public void Update(bool single)
    {
        this.TargetingInProgress = false;
        bool idle;
        do
        {
            idle = true;
            if (this.frontClearQueue.Count > 0)
            {
                this.ProcessNext(this.frontClearQueue);
                this.TargetingInProgress = true;
                idle = false;
            }
            else if (this.blockedQueue.Count > 0)
            {
                this.ProcessNext(this.blockedQueue);
                this.TargetingInProgress = true;
                idle = false;
            }
            else if (this.pending.Count > 0)
            {
                // Reached only when both queues are empty, so a rebuild never mixes old and new
                // entries. Armies requested meanwhile wait in pending.
                this.BuildQueues();
                this.TargetingInProgress = true;
                idle = false;
            }
            // This is not part of the else-chain, so ranged targeting runs in the same pass as a
            // queue step.
            if (this.rangedPending.Count > 0)
            {
                this.ProcessRanged();
                this.TargetingInProgress = true;
                idle = false;
            }
        }
        while (!single && !idle);
    }

    /// <summary>
    /// Checks all four lists, so an army already waiting at any stage is not added twice.
    /// </summary>
    private bool IsQueued(ArmyAI inAi)
    {
        if (this.pending.Contains(inAi))
        {
            return true;
        }
        if (rangedPending.Contains(inAi))
        {
            return true;
        }
        QueueEntry item = this.frontClearQueue.Find(entry => entry.ai == inAi);
        if (item != null)
        {
            return true;
        }
        item = this.blockedQueue.Find(entry => entry.ai == inAi);
        return (item != null);
    }

    private void BuildQueues()
    {
        // Refuses to rebuild over unfinished queues: it only logs and leaves pending as it is.
        if ((this.frontClearQueue.Count > 0) || (this.blockedQueue.Count > 0))
        {
            Debug.Log(j.StringTable.Get(0x8E17));
        }
        else
        {
            ArmyAI ai;
            using (List<ArmyAI>.Enumerator enumerator = this.pending.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    ai = enumerator.Current;
                    // Null and dead armies are skipped here and disappear when pending is replaced
                    // below.
                    if (ai != null)
                    {
                        if (ai.MyArmy.IsAlive)
                        {
                            QueueEntry entry = new QueueEntry();
                            entry.ai = ai;
                            if (ai.DeployFrontClear)
                            {
                                this.frontClearQueue.Add(entry);
                            }
                            else
                            {
                                this.blockedQueue.Add(entry);
                            }
                        }
                    }
                }
            }
            // Neighbour counts must be filled in before the sorts read them.
            this.CountNeighbours(this.frontClearQueue);
            this.CountNeighbours(this.blockedQueue);
            this.frontClearQueue.Sort(new Comparison<QueueEntry>(LosMarchTargetFinder.SortFrontClear));
            this.blockedQueue.Sort(new Comparison<QueueEntry>(LosMarchTargetFinder.SortBlocked));
            // A new list drops everything just moved into the queues. The ranged copies also leave
            // pending here, while rangedPending still holds them.
            this.pending = new List<ArmyAI>();
        }
    }

    /// <summary>
    /// Compares each entry's deploy row with every other entry in the same list, so the cost grows
    /// with the square of its length. overlapCount rises when the row gap is under the larger of
    /// the two deploy spacings. lowerCount counts others on a smaller row, and upperCount counts
    /// others on an equal or larger row. Example with rows 3, 5, 5 and spacing 1: each row-5 entry
    /// gets lower 1, upper 1 and overlap 1, and the row-3 entry gets upper 2. Counts are added to,
    /// never reset, so they rely on the fresh entries made by BuildQueues.
    /// </summary>
    private void CountNeighbours(List<QueueEntry> entries)
    {
        QueueEntry entry;
        using (List<QueueEntry>.Enumerator enumerator = entries.GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                entry = enumerator.Current;
                int deployRow = entry.ai.MyArmy.DeployRow;
                int deploySpacing = entry.ai.MyArmy.DeploySpacing;
                using (List<QueueEntry>.Enumerator enumerator2 = entries.GetEnumerator())
                {
                    while (enumerator2.MoveNext())
                    {
                        QueueEntry other = enumerator2.Current;
                        if (other != entry)
                        {
                            int rowDiff = deployRow - other.ai.MyArmy.DeployRow;
                            int spacing = Mathf.Max(deploySpacing, other.ai.MyArmy.DeploySpacing);
                            if (Mathf.Abs(rowDiff) < spacing)
                            {
                                entry.overlapCount++;
                            }
                            // Equal rows fall through to upperCount.
                            if (rowDiff > 0)
                            {
                                entry.lowerCount++;
                            }
                            else
                            {
                                entry.upperCount++;
                            }
                        }
                    }
                }
            }
        }
    }

    public void Reset()
    {
        this.Clear();
    }

    /// <summary>
    /// Replaces the four work lists. gizmoRays and TargetingInProgress are left unchanged.
    /// </summary>
    public void Clear()
    {
        this.pending = new List<ArmyAI>();
        this.rangedPending = new List<ArmyAI>();
        this.frontClearQueue = new List<QueueEntry>();
        this.blockedQueue = new List<QueueEntry>();
    }

    /// <summary>
    /// Does nothing when the army is already queued anywhere. A ranged army goes to both lists:
    /// rangedPending gets it targeted, and its copy in pending only passes through the queues,
    /// where ProcessNext skips ranged armies.
    /// </summary>
    public void FindTargetsFor(ArmyAI inAi)
    {
        if (!this.IsQueued(inAi))
        {
            if (inAi.IsRanged)
            {
                this.rangedPending.Add(inAi);
                this.pending.Add(inAi);
            }
            else
            {
                this.pending.Add(inAi);
            }
        }
    }

    /// <summary>
    /// Removes the head before checking it. An entry that is ranged, dead or already targeted, or
    /// that finds no reachable slot, is dropped rather than retried and needs a new FindTargetsFor
    /// call.
    /// </summary>
    private void ProcessNext(List<QueueEntry> queue)
    {
        if (queue.Count > 0)
        {
            // The queue is sorted, so index 0 is the best-ranked entry.
            QueueEntry entry = queue[0];
            queue.Remove(entry);
            ArmyAI ai = entry.ai;
            if (!ai.IsRanged)
            {
                if (ai != null)
                {
                    if (ai.MyArmy.IsAlive)
                    {
                        if (!this.matchMaker.HasTarget(ai))
                        {
                            ArmyAI target;
                            int slot;
                            this.FindNearestOpenSlot(ai, out target, out slot);
                            if (target != null)
                            {
                                this.matchMaker.DynamicTargetPairing(ai, target, slot);
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// The nearest open slot of a living enemy that the army reaches along a clear line; with none,
    /// the target is null and the slot 0.
    /// </summary>
    private void FindNearestOpenSlot(ArmyAI ai, out ArmyAI target, out int slot)
    {
        target = null;
        slot = 0;
        float best = float.MaxValue;
        foreach (TargetSlots slots in this.targetMgr.MyTargetSlots)
        {
            if (slots.MyTeam == ai.MyArmy.Team || !slots.MyAI.MyArmy.IsAlive)
            {
                continue;
            }
            foreach (SlotInfo info in slots.MySlots)
            {
                // Distance is measured to the slot point, which is the enemy's position plus the
                // slot offset.
                float distance = (slots.MyPosition + info.Offset - ai.Position).magnitude;
                // The distance test runs first and && stops early, so IsSlotOpen and the three
                // raycasts run only for slots that would beat the current best. The strict < keeps
                // the earliest slot on a tie.
                if (distance < best && this.matchMaker.IsSlotOpen(slots.MyAI, info.SlotNumber) && this.IsClearLOS(ai, slots.MyAI, info.SlotNumber))
                {
                    best = distance;
                    target = slots.MyAI;
                    slot = info.SlotNumber;
                }
            }
        }
        if (target != null)
        {
            // Each successful pick appends one ray for DrawGizmos.
            GizmoRay ray = new GizmoRay();
            ray.origin = ai.Position;
            ray.direction = (TargetMgr.Instance.GetSlotPosition(target, slot) - ai.Position).normalized;
            ray.length = best;
            this.gizmoRays.Add(ray);
        }
    }

    /// <summary>
    /// Ranged armies shoot from where they stand: each untargeted one takes the nearest living
    /// enemy, on no slot.
    /// </summary>
    private void ProcessRanged()
    {
        foreach (ArmyAI ai in this.rangedPending)
        {
            if (ai == null || !ai.MyArmy.IsAlive || this.matchMaker.HasTarget(ai))
            {
                continue;
            }
            ArmyAI nearest = null;
            float best = float.MaxValue;
            foreach (TargetSlots slots in this.targetMgr.MyTargetSlots)
            {
                // Distance is to the enemy's own position, with no slot offset and no
                // line-of-sight test.
                float distance = (slots.MyPosition - ai.Position).magnitude;
                if (slots.MyTeam != ai.MyArmy.Team && slots.MyAI.MyArmy.IsAlive && distance < best)
                {
                    best = distance;
                    nearest = slots.MyAI;
                }
            }
            if (nearest != null)
            {
                this.matchMaker.DynamicTargetPairing(ai, nearest, 0);
            }
        }
        // The list is replaced after one full pass, so armies skipped above are not kept for a
        // retry.
        this.rangedPending = new List<ArmyAI>();
    }

    /// <summary>
    /// Builds the segment from the source army to the slot's world position and tests it with
    /// HasClearPath. Returns false when either army is null.
    /// </summary>
    public bool IsClearLOS(ArmyAI srcAi, ArmyAI dstAi, int slot)
    {
        if (srcAi != null)
        {
            if (dstAi != null)
            {
                Vector3 start = srcAi.Position;
                Vector3 slotPosition = TargetMgr.Instance.GetSlotPosition(dstAi, slot);
                Vector3 dir = slotPosition - start;
                // The length is read before Normalize, so the rays stop at the slot point and do
                // not reach past it.
                float magnitude = dir.magnitude;
                dir.Normalize();
                return this.HasClearPath(start, dir, magnitude);
            }
        }
        return false;
    }

    /// <summary>
    /// Casts three parallel rays over the full distance: one from start and two shifted sideways by
    /// sideOffset, covering a band about four units wide. A hit on any of them, within the
    /// collision layer mask, blocks the path. Example: dir (0,0,1) gives side (1,0,0), so the rays
    /// start at start, start+(2,0,0) and start−(2,0,0).
    /// </summary>
    private bool HasClearPath(Vector3 start, Vector3 dir, float distance)
    {
        float sideOffset = 2f;
        int collisionLayerMask = this.targetMgr.CollisionLayerMask;
        Vector3 origin = start;
        if (!Physics.Raycast(origin, dir, distance, collisionLayerMask))
        {
            // Rotating 90° about world up gives a horizontal perpendicular to dir.
            Vector3 side = Quaternion.AngleAxis(90f, Vector3.up) * dir;
            origin = start + (side * sideOffset);
            if (!Physics.Raycast(origin, dir, distance, collisionLayerMask))
            {
                origin = start - (side * sideOffset);
                if (!Physics.Raycast(origin, dir, distance, collisionLayerMask))
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Draws each recorded ray in red, from its origin to origin + direction × length.
    /// </summary>
    public void DrawGizmos()
    {
        Gizmos.color = Color.red;
        using (List<GizmoRay>.Enumerator enumerator = this.gizmoRays.GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                GizmoRay ray = enumerator.Current;
                Gizmos.DrawLine(ray.origin, ray.origin + (ray.direction * ray.length));
            }
        }
    }

    /// <summary>
    /// Static wrappers so the instance comparisons can be passed to List.Sort.
    /// </summary>
    private static int SortFrontClear(QueueEntry first, QueueEntry second)
    {
        return first.CompareFrontClear(second);
    }

    private static int SortBlocked(QueueEntry first, QueueEntry second)
    {
        return first.CompareBlocked(second);
    }

    /// <summary>
    /// True after an Update in which any pass did work.
    /// </summary>
    public bool TargetingInProgress { get; private set; }

    /// <summary>
    /// One queued army plus the neighbour counts filled in by CountNeighbours. The counts start at
    /// zero.
    /// </summary>
    private sealed class QueueEntry
    {
        public ArmyAI ai;
        public int overlapCount;
        public int upperCount;
        public int lowerCount;

        /// <summary>
        /// Sorts ascending by the imbalance |lowerCount − upperCount|, so armies with others spread
        /// evenly above and below come first. Example: balances 0 and 2 put the 0 first. Ties go to
        /// the lower DeployColumn.
        /// </summary>
        public int CompareFrontClear(LosMarchTargetFinder.QueueEntry other)
        {
            int balance = Mathf.Abs(this.lowerCount - this.upperCount);
            int otherBalance = Mathf.Abs(other.lowerCount - other.upperCount);
            if (balance < otherBalance)
            {
                return -1;
            }
            if (balance > otherBalance)
            {
                return 1;
            }
            return this.CompareColumn(other);
        }

        public int CompareColumn(LosMarchTargetFinder.QueueEntry other)
        {
            int deployColumn = this.ai.MyArmy.DeployColumn;
            int otherColumn = other.ai.MyArmy.DeployColumn;
            if (deployColumn < otherColumn)
            {
                return -1;
            }
            if (deployColumn > otherColumn)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Reverses the order so the larger imbalance comes first. Ties return 0, and List.Sort may
        /// leave such entries in any order.
        /// </summary>
        public int CompareBlocked(LosMarchTargetFinder.QueueEntry other)
        {
            int balance = Mathf.Abs(this.lowerCount - this.upperCount);
            int otherBalance = Mathf.Abs(other.lowerCount - other.upperCount);
            if (balance < otherBalance)
            {
                return 1;
            }
            if (balance > otherBalance)
            {
                return -1;
            }
            return 0;
        }
    }

    /// <summary>
    /// A line segment recorded for drawing in the editor.
    /// </summary>
    private sealed class GizmoRay
    {
        public Vector3 origin = Vector3.zero;
        public Vector3 direction = Vector3.zero;
        public float length;
    }
}
