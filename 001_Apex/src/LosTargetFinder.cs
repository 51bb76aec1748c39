/*
 * Assigns enemy targets to armies from two first-in, first-out lists, one melee and one ranged,
 * which FindTargetsFor fills without duplicates. Each Update pass takes at most one army from each
 * list. A melee army is paired with the nearest open enemy slot that three unobstructed raycasts
 * can reach, and a ranged army with the nearest living enemy. Pairings go through the
 * TargetMatchMaker, and each line-checked pick leaves a ray for DrawGizmos.
 */
using net.velmevel.proto;
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class LosTargetFinder
{
    /// <summary>
    /// Melee armies waiting, served in the order they arrived.
    /// </summary>
    private List<ArmyAI> meleePending = new List<ArmyAI>();
    private List<ArmyAI> rangedPending = new List<ArmyAI>();
    private List<GizmoRay> gizmoRays = new List<GizmoRay>();
    private TargetMgr targetMgr;
    private TargetMatchMaker matchMaker;
    public LosTargetFinder(TargetMgr inMgr, TargetMatchMaker inMatchMaker)
    {
        this.targetMgr = inMgr;
        this.matchMaker = inMatchMaker;
        this.TargetingInProgress = false;
    }

    /// <summary>
    /// True when the army waits in either list.
    /// </summary>
    private bool IsQueued(ArmyAI inAi)
    {
        if (this.meleePending.Contains(inAi))
        {
            return true;
        }
        return this.rangedPending.Contains(inAi);
    }

    /// <summary>
    /// Removes the head before checking it. A null, dead or already-targeted army, or one with no
    /// reachable slot, is dropped and needs a new FindTargetsFor call.
    /// </summary>
    private void ProcessNextMelee()
    {
        if (this.meleePending.Count > 0)
        {
            ArmyAI ai = this.meleePending[0];
            this.meleePending.RemoveAt(0);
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
                // The distance test runs first and && stops early, so slot checks and raycasts run
                // only for slots that would beat the current best. Ties keep the earliest slot.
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
            // Records the chosen line for DrawGizmos.
            GizmoRay ray = new GizmoRay();
            ray.origin = ai.Position;
            ray.direction = (TargetMgr.Instance.GetSlotPosition(target, slot) - ai.Position).normalized;
            ray.length = best;
            this.gizmoRays.Add(ray);
        }
    }

    /// <summary>
    /// One ranged army per call, removed first like the melee ones: an untargeted living one takes
    /// the nearest living enemy, on no slot, as it shoots from where it stands.
    /// </summary>
    private void ProcessNextRanged()
    {
        // Reads index 0 without a count check; Update calls this only when rangedPending is not
        // empty.
        ArmyAI ai = this.rangedPending[0];
        this.rangedPending.RemoveAt(0);
        if (ai == null || !ai.MyArmy.IsAlive || this.matchMaker.HasTarget(ai))
        {
            return;
        }
        ArmyAI nearest = null;
        float best = float.MaxValue;
        foreach (TargetSlots slots in this.targetMgr.MyTargetSlots)
        {
            // Measured to the enemy's own position, with no slot offset and no line-of-sight test.
            float distance = (slots.MyPosition - ai.Position).magnitude;
            if (slots.MyTeam != ai.MyArmy.Team && slots.MyAI.MyArmy.IsAlive && distance < best)
            {
                best = distance;
                nearest = slots.MyAI;
            }
        }
        if (nearest != null)
        {
            // Slot 0 is passed for the slotless ranged pairing.
            this.matchMaker.DynamicTargetPairing(ai, nearest, 0);
        }
    }

    /// <summary>
    /// Tests the segment from the source army to the slot's world position with HasClearPath.
    /// Returns false when either army is null.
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
                // The length is read before Normalize, so the rays stop at the slot point.
                float magnitude = dir.magnitude;
                dir.Normalize();
                return this.HasClearPath(start, dir, magnitude);
            }
        }
        return false;
    }

    /// <summary>
    /// Casts three parallel rays over the full distance: one from start and two offset 2 units to
    /// each side. A hit on any of them, within the collision layer mask, blocks the path.
    /// </summary>
    private bool HasClearPath(Vector3 start, Vector3 dir, float distance)
    {
        float sideOffset = 2f;
        int collisionLayerMask = this.targetMgr.CollisionLayerMask;
        Vector3 origin = start;
        if (!Physics.Raycast(origin, dir, distance, collisionLayerMask))
        {
            // Rotating 90° about world up gives a horizontal perpendicular; for dir (0,0,1) it
            // gives (1,0,0).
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
    /// With single true the loop body runs once, handling at most one melee and one ranged army.
    /// Otherwise passes repeat until a pass finds both lists empty. Example: two melee armies and
    /// one ranged army take three passes, the third one idle.
    /// </summary>
    public void Update(bool single)
    {
        this.TargetingInProgress = false;
        bool idle;
        do
        {
            idle = true;
            if (this.meleePending.Count > 0)
            {
                this.ProcessNextMelee();
                this.TargetingInProgress = true;
                idle = false;
            }
            // This is not an else branch, so both lists advance in the same pass.
            if (this.rangedPending.Count > 0)
            {
                this.ProcessNextRanged();
                this.TargetingInProgress = true;
                idle = false;
            }
            if (!single)
            {
                if (idle)
                {
                    break;
                }
            }
        }
        while (!single);
    }

    public void Reset()
    {
        this.Clear();
    }

    /// <summary>
    /// Replaces both waiting lists; recorded gizmo rays are kept.
    /// </summary>
    public void Clear()
    {
        this.meleePending = new List<ArmyAI>();
        this.rangedPending = new List<ArmyAI>();
    }

    /// <summary>
    /// Routes the army by IsRanged into one list and skips it if that list already holds it.
    /// </summary>
    public void FindTargetsFor(ArmyAI inAi)
    {
        if (inAi.IsRanged)
        {
            if (!this.rangedPending.Contains(inAi))
            {
                this.rangedPending.Add(inAi);
            }
        }
        else if (!this.meleePending.Contains(inAi))
        {
            this.meleePending.Add(inAi);
        }
    }

    /// <summary>
    /// True after an Update in which any pass did work.
    /// </summary>
    public bool TargetingInProgress { get; private set; }

    private sealed class GizmoRay
    {
        public Vector3 origin = Vector3.zero;
        public Vector3 direction = Vector3.zero;
        public float length;
    }
}
