/*
 * Holds a formation: an anchor transform, the positions that soldiers occupy, and slots placed
 * around the anchor. Slot ids are bit flags. Refresh ORs the ids of active slots into ActiveSlots,
 * and a position's MySlots mask is intersected with that to pick the slot a soldier faces in
 * combat. Lookups by soldier search the position list in order. When nothing matches, they fall
 * back to the soldier's own transform or to the anchor's forward direction.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class MarchFormation
{
    private Transform anchor;
    private List<MarchPos> positions;
    private List<MarchSlot> slots;
    private bool syncToCommander;
    private readonly float spacing;
    private readonly float marchSpacing;

    public void DestorySelf()
    {
        if (this.anchor != null)
        {
            UnityEngine.Object.Destroy(this.anchor.gameObject);
        }
    }

    /// <summary>
    /// Example: MySlots 0b0101 and ActiveSlots 0b0110 give 0b0100, so the direction points at the
    /// slot whose id has bit 4. ActiveSlots is only as current as the last Refresh.
    /// </summary>
    public bool GetCombatPosition(Soldier inSoldier, out Vector3 outDir)
    {
        MarchPos marchPos = GetMarchPos(inSoldier);
        if ((marchPos != null) && marchPos.IsCombatActive)
        {
            int matchingActiveSlot = GetMatchingActiveSlot(marchPos.MySlots);
            outDir = GetDirection(matchingActiveSlot);
            return true;
        }
        outDir = Vector3.forward;
        return false;
    }

    /// <summary>
    /// The first position that has no soldier, or null when every position is taken.
    /// </summary>
    private MarchPos FindFreePosition()
    {
        return this.positions.Find(new Predicate<MarchPos>(MarchFormation.IsFree));
    }

    public int GetSlotMap(Soldier inSoldier)
    {
        MarchPos marchPos = GetMarchPos(inSoldier);
        if (marchPos != null)
        {
            return marchPos.MySlots;
        }
        return 0;
    }

    public void Refresh()
    {
        this.UpdateActiveSlots();
    }

    /// <summary>
    /// Starts from zero, so slots that became inactive drop out of the mask.
    /// </summary>
    private void UpdateActiveSlots()
    {
        this.ActiveSlots = 0;
        for (int i = 0; i < (this.slots.Count); i++)
        {
            MarchSlot slot = this.slots[i];
            if (slot.IsActive)
            {
                this.ActiveSlots |= slot.MySlotId;
            }
        }
    }

    public void SetRotation(Quaternion rotation)
    {
    }

    /// <summary>
    /// Returns the first slot that shares a bit with the mask and has a target; slots without a
    /// target are passed over.
    /// </summary>
    public Army GetTarget(int slotId)
    {
        for (int i = 0; i < (this.slots.Count); i++)
        {
            MarchSlot slot = this.slots[i];
            if ((slotId & slot.MySlotId) > 0)
            {
                if (slot.Target != null)
                {
                    return slot.Target;
                }
            }
        }
        return null;
    }

    public Vector3 GetPositionOf(Soldier inSoldier)
    {
        MarchPos marchPos = GetMarchPos(inSoldier);
        if (marchPos != null)
        {
            return marchPos.MyPosition;
        }
        return inSoldier.transform.position;
    }

    /// <summary>
    /// Points from the anchor to the first slot sharing a bit with slotId. A slotId of 0 matches no
    /// slot and yields the anchor's forward direction.
    /// </summary>
    public Vector3 GetDirection(int slotId)
    {
        for (int i = 0; i < (this.slots.Count); i++)
        {
            MarchSlot slot = this.slots[i];
            if ((slotId & slot.MySlotId) > 0)
            {
                return (slot.MyPosition - anchor.transform.position).normalized;
            }
        }
        return (this.anchor.transform.forward);
    }

    public int GetMatchingActiveSlot(int mySlots)
    {
        return (this.ActiveSlots & mySlots);
    }

    public bool IsCombatActive(Soldier inSoldier)
    {
        MarchPos marchPos = GetMarchPos(inSoldier);
        if (marchPos != null)
        {
            if (marchPos.IsCombatActive)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Linear search that returns the first position held by this soldier, or null.
    /// </summary>
    public MarchPos GetMarchPos(Soldier inSoldier)
    {
        for (int i = 0; i < (this.positions.Count); i++)
        {
            MarchPos marchPos = this.positions[i];
            if (marchPos.MySoldier == inSoldier)
            {
                return marchPos;
            }
        }
        return null;
    }

    /// <summary>
    /// Moves the soldier of every position along migrationDir.
    /// </summary>
    public void Migrate(Vector3 migrationDir, int mySlots)
    {
        for (int i = 0; i < (this.positions.Count); i++)
        {
            MarchPos pos = this.positions[i];
            pos.MigrateSoldier(migrationDir);
        }
    }

    public void SetPosition(Vector3 position)
    {
        anchor.position = position;
    }

    private static bool IsFree(MarchPos pos)
    {
        return !pos.HasSoldier;
    }

    public int ActiveSlots { get; private set; }

    /// <summary>
    /// Returns the list itself, so changes made by callers affect the formation.
    /// </summary>
    public List<MarchPos> FormationList
    {
        get
        {
            return this.positions;
        }
    }

    public Vector3 Position
    {
        get
        {
            return this.anchor.transform.position;
        }
    }

    public bool AlwaysTarget { get; private set; }

    public bool SyncToCommander
    {
        get
        {
            return this.syncToCommander;
        }
        private set
        {
            this.syncToCommander = value;
        }
    }
}
