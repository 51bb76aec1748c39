/*
 * Tracks which AI unit is attacking which (owner, target, slot, pair type) and answers targeting,
 * slot, path and wander-point queries from that list. Update drops invalid pairs and ticks the
 * line-of-sight finder. When DynamicTargetPairing has marked the pairs dirty, Update promotes
 * mutual slotted attacks to Matched and recomputes flank bonuses. While targeting is disabled,
 * Update drives the grid finder and, once it finishes, copies the live pairs into deployPairs,
 * which the deploy queries read. The three finders are built with a reference to this instance,
 * and wander points are reserved one per unit.
 */
using UnityEngine;
using System.Collections.Generic;
using NetCombatPairType = net.velmevel.proto.CombatPairType;



public partial class TargetMatchMaker
{
    /// <summary>
    /// Live pairings, one entry per attacking unit. Lookups use Find on Owner, so only the first
    /// entry for an owner is ever seen; the adding methods first check for or remove an existing
    /// owner entry.
    /// </summary>
    private List<TargetInfo> targetPairs = new List<TargetInfo>();
    /// <summary>
    /// Snapshot of targetPairs taken when grid targeting finishes; Reset and ClearAllTargets leave
    /// it unchanged.
    /// </summary>
    private List<TargetInfo> deployPairs = new List<TargetInfo>();
    private List<ArmyAI> clearPathUnits = new List<ArmyAI>();

    private LosTargetFinder losFinder;
    private WanderTargetFinder wanderFinder;
    private GridTargetFinder gridFinder;
    /// <summary>
    /// Set by DynamicTargetPairing and consumed by the next Update, which batches pair resolution
    /// once per frame.
    /// </summary>
    private bool pairsDirty;
    private List<WanderReservation> wanderReservations = new List<WanderReservation>();
    /// <summary>
    /// Full edge lengths, so each reserved box reaches 2 units to each side of its point.
    /// </summary>
    private readonly Vector3 wanderPointSize = new Vector3(4, 4, 4);
    private bool enableTargeting;

    public TargetMatchMaker(TargetMgr inMgr)
    {
        losFinder = new LosTargetFinder(inMgr, this);
        wanderFinder = new WanderTargetFinder(inMgr, this);
        gridFinder = new GridTargetFinder(inMgr, this);
        // Starts disabled, so the first Updates run the grid (deploy) targeting path.
        EnableTargeting = false;
    }

    public bool EnableTargeting { get { return enableTargeting; } set { enableTargeting = value; } }

    public bool HasTargetPairs
    {
        get { return targetPairs.Count > 0; }
    }

    public void Update()
    {

        // Invalid entries are collected first and removed afterwards, because removing from a List
        // inside its own foreach throws.
        List<TargetInfo> removeCollection = new List<TargetInfo>();
        foreach (TargetInfo entry in targetPairs)
        {
            if (!entry.IsValid)
                removeCollection.Add(entry);
        }

        foreach (TargetInfo entry in removeCollection)
        {
            targetPairs.Remove(entry);
        }

        losFinder.Update(true);

        // ResolvePairs runs before ProcessBonus because a bonus depends on who targets whom after
        // promotions.
        if (pairsDirty)
        {
            pairsDirty = false;
            ResolvePairs();
            ProcessBonus();
        }

        if (!EnableTargeting)
        {
            gridFinder.Update();

            // Until the grid finder reports done, deployPairs keeps its old contents; after that,
            // every Update re-copies the live list.
            if (!gridFinder.TargetingInProgress)
            {
                ProcessBonus();
                deployPairs = new List<TargetInfo>(targetPairs);
            }
        }
    }

    /// <summary>
    /// Only the live pairs, clear-path set and LOS finder are reset; deployPairs and wander
    /// reservations survive.
    /// </summary>
    public void Reset()
    {
        targetPairs = new List<TargetInfo>();
        clearPathUnits = new List<ArmyAI>();
        losFinder.Reset();
        EnableTargeting = false;
    }

    /// <summary>
    /// Clearing Pursuing first means a second engage report for the same pair does nothing. A
    /// target under AmbushLock is never stolen.
    /// </summary>
    public void TargetHasBeenEngaged(TargetInfo inInfo)
    {
        if (inInfo != null && inInfo.Pursuing)
        {
            inInfo.Pursuing = false;

            if (EnableTargeting && !inInfo.Target.AmbushLock)
                TryToStealTarget(inInfo);
        }
    }

    /// <summary>
    /// Example: melee A flanks B on slot 2 while B pursues C. B is retargeted to A on slot 2, and
    /// both become Matched. Every other entry aimed at B, including C's if C targets B, drops to
    /// Flank.
    /// </summary>
    public void TryToStealTarget(TargetInfo inInfo)
    {
        if (inInfo.TargetType == NetCombatPairType.COMBAT_PAIR_FLANK)
        {
            if (!inInfo.Owner.IsRanged)
            {
                // Search is disabled, so this only reads B's existing entry and never creates a
                // pair or starts an LOS search.
                TargetInfo targetInfo = GetTargetFor(inInfo.Target, false);
                if (targetInfo != null && targetInfo.Pursuing)
                {
                    // If B already targets A, nothing changes.
                    if (targetInfo.Target != inInfo.Owner)
                    {
                        targetInfo.Target = inInfo.Owner;
                        targetInfo.TargetType = NetCombatPairType.COMBAT_PAIR_MATCHED;
                        targetInfo.SlotNum = inInfo.SlotNum;
                        inInfo.TargetType = NetCombatPairType.COMBAT_PAIR_MATCHED;
                        foreach (TargetInfo entry in targetPairs)
                        {
                            if (entry.Target == targetInfo.Owner && entry != inInfo)
                                entry.TargetType = NetCombatPairType.COMBAT_PAIR_FLANK;
                        }
                    }
                }
            }

        }
    }

    public void DrawGizmos()
    {
        foreach (TargetInfo entry in targetPairs)
        {
            entry.DrawPath();

        }

        losFinder.DrawGizmos();

        Gizmos.color = Color.yellow;
        foreach (WanderReservation entry in wanderReservations)
        {
            Gizmos.DrawWireSphere(entry.Point, 4.0f);
        }
    }
    /// <summary>
    /// Clears live pairs and restarts the grid finder; Update replaces deployPairs only after the
    /// finder finishes.
    /// </summary>
    public void RunDeployTargeting()
    {
        targetPairs = new List<TargetInfo>();
        clearPathUnits = new List<ArmyAI>();
        gridFinder.Clear();
        gridFinder.Start();
    }

    /// <summary>
    /// Only the first entry for the unit is checked.
    /// </summary>
    public bool HasTarget(ArmyAI inAi)
    {
        TargetInfo targetInfo = targetPairs.Find(entry => entry.Owner == inAi);
        return targetInfo != null && targetInfo.IsValid;
    }

    /// <summary>
    /// Unlike HasTarget, the entry's validity is not checked here.
    /// </summary>
    public bool IsTarget(ArmyAI source, ArmyAI target)
    {
        TargetInfo targetInfo = targetPairs.Find(entry => entry.Owner == source);
        return targetInfo != null && targetInfo.Target == target;
    }

    public TargetInfo GetDeployTargetFor(ArmyAI inAi)
    {
        TargetInfo sourceInfo = deployPairs.Find(entry => entry.Owner == inAi);

        if (sourceInfo != null)
        {
            // An invalid entry is reported and hidden but left in deployPairs.
            if (!sourceInfo.IsValid)
            {
                Debug.LogError("TargetMatchMaker:  sourceInfo is not value");
                return null;
            }
            return sourceInfo;
        }

        return null;
    }

    /// <summary>
    /// Returns every deploy entry aimed at the unit, valid or not; an empty list when there are
    /// none.
    /// </summary>
    public List<TargetInfo> GetDeployAttackersFor(ArmyAI inAi)
    {
        List<TargetInfo> attackers = new List<TargetInfo>();
        for (int i = 0; i < deployPairs.Count; i++)
        {
            TargetInfo entry = deployPairs[i];
            if (entry.Target == inAi)
                attackers.Add(entry);
        }
        return attackers;
    }

    /// <summary>
    /// Drops the unit's deploy entries in both directions, so it neither attacks nor is attacked in
    /// the deploy plan.
    /// </summary>
    public void RemoveFromDeploy(ArmyAI inAi)
    {
        List<TargetInfo> removeValues = new List<TargetInfo>();
        foreach (TargetInfo entry in deployPairs)
        {
            if (entry.Owner == inAi || entry.Target == inAi)
                removeValues.Add(entry);
        }

        foreach (TargetInfo entry in removeValues)
        {
            deployPairs.Remove(entry);
        }
    }

    /// <summary>
    /// Three stages: return the unit's existing pair; otherwise answer the nearest living slotted
    /// attacker; otherwise start an LOS search and return null.
    /// </summary>
    public TargetInfo GetTargetFor(ArmyAI inAi, bool enableSearch)
    {
        TargetInfo sourceInfo = targetPairs.Find(entry => entry.Owner == inAi);
        if (sourceInfo != null)
        {
            if (!sourceInfo.IsValid)
            {
                Debug.LogError(j.StringTable.Get(36755));
                return null;
            }
            return sourceInfo;
        }

        // Marching units, or calls with search disabled, only get a pair that already exists.
        if (inAi.MarchPhase || !enableSearch)
            return null;


        // Only attackers holding a real slot (non-zero) are considered. Slotted attackers are
        // expected to be Flank, and any other type is logged.
        List<TargetInfo> slottedAttackers = new List<TargetInfo>();
        foreach (TargetInfo entry in targetPairs)
        {
            if (entry.IsValid && entry.Target == inAi)
            {
                if (entry.SlotNum != 0)
                {
                    slottedAttackers.Add(entry);
                    if (entry.TargetType != NetCombatPairType.COMBAT_PAIR_FLANK)
                        Debug.LogError(j.StringTable.Get(36840));
                }
            }
        }
        if (slottedAttackers.Count > 0)
        {
            // Example: slotted attackers at distances 5 and 9, both alive: the one at 5 is
            // upgraded to Matched, and a reverse Matched entry on its slot is added.
            TargetInfo nearest = NearestLivingAttacker(inAi, slottedAttackers);
            if (nearest != null)
            {
                nearest.TargetType = NetCombatPairType.COMBAT_PAIR_MATCHED;
                sourceInfo = new TargetInfo();
                targetPairs.Add(sourceInfo);
                sourceInfo.Owner = inAi;
                sourceInfo.Target = nearest.Owner;
                sourceInfo.SlotNum = nearest.SlotNum;
                sourceInfo.TargetType = NetCombatPairType.COMBAT_PAIR_MATCHED;
                return sourceInfo;
            }
        }


        // The LOS finder's result is not returned here; the caller gets null and can find the pair
        // on a later call.
        losFinder.FindTargetsFor(inAi);
        return null;
    }

    /// <summary>
    /// A slot counts as taken only by a valid entry, so stale entries do not block it. Slot 0 is
    /// not special here.
    /// </summary>
    /// <summary>
    /// The nearest living of the slotted attackers, to answer on its slot; null when none lives.
    /// </summary>
    private TargetInfo NearestLivingAttacker(ArmyAI inAi, List<TargetInfo> attackers)
    {
        // Starting at float.MaxValue makes the first living attacker win. Dead attackers are
        // skipped even when nearer, and the result is null when the list is empty or every army is
        // dead.
        TargetInfo nearest = null;
        float best = float.MaxValue;
        foreach (TargetInfo attacker in attackers)
        {
            float distance = (attacker.Owner.Position - inAi.Position).magnitude;
            if (attacker.Owner.MyArmy.IsAlive && distance < best)
            {
                best = distance;
                nearest = attacker;
            }
        }
        return nearest;
    }

    /// <summary>
    /// Slots are counted per target, so slot 3 around one unit does not block slot 3 around
    /// another. Only valid entries occupy a slot.
    /// </summary>
    public bool IsSlotOpen(ArmyAI inTarget, int slotNumber)
    {
        foreach (TargetInfo entry in targetPairs)
        {
            if (entry.IsValid && entry.Target == inTarget && entry.SlotNum == slotNumber)
                return false;

        }

        return true;
    }

    public bool IsCrossingPath(Vector3 startPoint, Vector3 endPoint)
    {
        foreach (TargetInfo entry in targetPairs)
        {
            // Ranged owners' paths are ignored, so only melee approach paths can block a line.
            if (entry.Owner.IsRanged)
                continue;
            if (entry.DoesLineCrossPath(startPoint, endPoint))
                return true;
        }
        return false;
    }

    public NetCombatPairType DynamicTargetPairing(ArmyAI inSource, ArmyAI inTarget, int slotNum)
    {
        // Marked dirty even when the call returns None, so the next Update re-resolves regardless.
        pairsDirty = true;
        if (inTarget == null)
        {
            Debug.LogError(j.StringTable.Get(36929));
            return NetCombatPairType.COMBAT_PAIR_NONE;
        }

        TargetInfo sourceInfo = targetPairs.Find(entry => entry.Owner == inSource);

        // A unit that already has a pair is never given a second one.
        if (sourceInfo != null)
            return NetCombatPairType.COMBAT_PAIR_NONE;


        foreach (TargetInfo entry in targetPairs)
        {
            // A non-zero slot already held by a valid attacker on this target is refused. Slot 0
            // is shared freely.
            if (entry.IsValid && entry.Target == inTarget && entry.SlotNum == slotNum && slotNum != 0)
                return NetCombatPairType.COMBAT_PAIR_NONE;

        }

        sourceInfo = new TargetInfo();
        targetPairs.Add(sourceInfo);

        sourceInfo.Owner = inSource;
        sourceInfo.Target = inTarget;
        sourceInfo.SlotNum = slotNum;
        // Every new pair starts one-sided.
        sourceInfo.TargetType = NetCombatPairType.COMBAT_PAIR_FLANK;

        // Example: A attacks melee B on slot 3. If B has no pair, nobody holds slot 3 around A,
        // and B has clear LOS to A via slot 3, then both become Matched on slot 3.
        if (slotNum != 0 && !sourceInfo.Target.IsRanged)
        {
            TargetInfo targetInfo = targetPairs.Find(entry => entry.Owner == inTarget);

            if (targetInfo == null)
            {
                if (IsSlotOpen(inSource, slotNum))
                {
                    if (losFinder.IsClearLOS(inTarget, inSource, slotNum))
                    {
                        sourceInfo.TargetType = NetCombatPairType.COMBAT_PAIR_MATCHED;
                        targetInfo = new TargetInfo();
                        targetPairs.Add(targetInfo);
                        targetInfo.Owner = inTarget;
                        targetInfo.Target = inSource;
                        targetInfo.SlotNum = slotNum;
                        targetInfo.TargetType = NetCombatPairType.COMBAT_PAIR_MATCHED;
                    }
                }
            }
        }
        else
        {
            // Slot 0 or a ranged target: the pair becomes Matched only if the target already
            // attacks the source. Slots are left as they are.
            TargetInfo targetInfo = targetPairs.Find(entry => entry.Owner == inTarget);
            if (targetInfo != null && targetInfo.Target == inSource)
            {
                sourceInfo.TargetType = NetCombatPairType.COMBAT_PAIR_MATCHED;
                targetInfo.TargetType = NetCombatPairType.COMBAT_PAIR_MATCHED;
            }
        }

        return sourceInfo.TargetType;
    }

    /// <summary>
    /// Replaces only the first existing entry of each unit. Entries of other units aimed at them
    /// are untouched. Both directions share the slot.
    /// </summary>
    public void SetMatchedPair(ArmyAI inUnit1, ArmyAI inUnit2, int inSlot)
    {
        TargetInfo targetInfo = targetPairs.Find(entry => entry.Owner == inUnit1);
        if (targetInfo != null)
            targetPairs.Remove(targetInfo);

        targetInfo = targetPairs.Find(entry => entry.Owner == inUnit2);
        if (targetInfo != null)
            targetPairs.Remove(targetInfo);

        targetInfo = new TargetInfo();
        targetInfo.Owner = inUnit1;
        targetInfo.Target = inUnit2;
        targetInfo.TargetType = NetCombatPairType.COMBAT_PAIR_MATCHED;
        targetInfo.SlotNum = inSlot;
        targetPairs.Add(targetInfo);

        targetInfo = new TargetInfo();
        targetInfo.Owner = inUnit2;
        targetInfo.Target = inUnit1;
        targetInfo.TargetType = NetCombatPairType.COMBAT_PAIR_MATCHED;
        targetInfo.SlotNum = inSlot;
        targetPairs.Add(targetInfo);
    }

    /// <summary>
    /// Replaces only inUnit1's entry and adds no reverse pair; inUnit2's own targeting is
    /// unchanged.
    /// </summary>
    public void SetFlank(ArmyAI inUnit1, ArmyAI inUnit2, int inSlot)
    {
        TargetInfo targetInfo = targetPairs.Find(entry => entry.Owner == inUnit1);
        if (targetInfo != null)
            targetPairs.Remove(targetInfo);

        targetInfo = new TargetInfo();
        targetInfo.Owner = inUnit1;
        targetInfo.Target = inUnit2;
        targetInfo.TargetType = NetCombatPairType.COMBAT_PAIR_FLANK;
        targetInfo.SlotNum = inSlot;
        targetPairs.Add(targetInfo);
    }

    public void SetClearPath(ArmyAI inAi)
    {
        // Duplicates are ignored, so the set holds each unit once.
        if (clearPathUnits.Contains(inAi))
            return;
        clearPathUnits.Add(inAi);
    }

    public bool IsClearPath(ArmyAI inAi)
    {
        return clearPathUnits.Contains(inAi);
    }

    /// <summary>
    /// The LOS finder, deployPairs and wander reservations are left as they are.
    /// </summary>
    public void ClearAllTargets()
    {
        targetPairs = new List<TargetInfo>();
        clearPathUnits = new List<ArmyAI>();
    }

    /// <summary>
    /// Besides both directions of the unit's pairs, this also sweeps out any invalid entries.
    /// </summary>
    public void CancelTargetFor(ArmyAI inAi)
    {
        List<TargetInfo> removeCollection = new List<TargetInfo>();
        foreach (TargetInfo entry in targetPairs)
        {
            if (entry.Owner == inAi || entry.Target == inAi)
            {
                removeCollection.Add(entry);
                continue;
            }
            if (!entry.IsValid)
                removeCollection.Add(entry);
        }

        foreach (TargetInfo entry in removeCollection)
        {
            targetPairs.Remove(entry);
        }
    }

    public void PurgeTheDead(ArmyAI inAi)
    {
        CancelTargetFor(inAi);
    }

    public List<Vector3> GetEnemyWanderPoints(ArmyAI inAi)
    {
        return wanderFinder.GetPossibleAttackSlots(inAi);
    }

    public List<Vector3> GetFriendWanderPoints(ArmyAI inAi)
    {
        return wanderFinder.GetFriendSlots(inAi);
    }

    public List<Vector3> GetMostNeededWanderPoints(ArmyAI inAi)
    {
        return wanderFinder.GetLowHealthFriend(inAi);
    }

    /// <summary>
    /// Each unit holds at most one reservation; reserving again moves it to the new point.
    /// </summary>
    public void ReserveWanderPoint(ArmyAI inAi, Vector3 inWanderPoint)
    {
        WanderReservation reservation = wanderReservations.Find(entry => entry.Unit == inAi);

        if (reservation == null)
        {
            reservation = new WanderReservation();
            reservation.Unit = inAi;
            wanderReservations.Add(reservation);
        }

        reservation.Point = inWanderPoint;
    }

    public void ReleaseWanderPoint(ArmyAI inAi)
    {
        WanderReservation reservation = wanderReservations.Find(entry => entry.Unit == inAi);

        if (reservation != null)
            wanderReservations.Remove(reservation);
    }

    /// <summary>
    /// Example: a reservation at (10,0,10) covers x and z from 8 to 12 and y from -2 to 2, so
    /// (11.5,0,9) matches.
    /// </summary>
    public bool IsWanderPoint(Vector3 position)
    {
        foreach (WanderReservation entry in wanderReservations)
        {
            Bounds bounds = new Bounds(entry.Point, wanderPointSize);

            if (bounds.Contains(position))
                return true;
        }

        return false;
    }

    // Private

    private void ResolvePairs()
    {
        // The |= keeps the loop going over every entry rather than stopping at the first change.
        // ResolvePair edits fields only, so iterating the list here is fine.
        bool changed = false;
        foreach (TargetInfo entry in targetPairs)
        {
            changed |= ResolvePair(entry);
        }

        // None entries are swept only when some pair resolved, which is the only path in this
        // class that sets a type to None.
        if (changed)
        {
            List<TargetInfo> removeList = new List<TargetInfo>();
            foreach (TargetInfo entry in targetPairs)
            {
                if (entry.TargetType == NetCombatPairType.COMBAT_PAIR_NONE)
                    removeList.Add(entry);
            }

            foreach (TargetInfo entry in removeList)
            {
                targetPairs.Remove(entry);
            }


        }
    }

    /// <summary>
    /// Promotes a one-sided slotted Flank into a Matched duel when the target already attacks the
    /// owner back through a slot. If the two slots differ, the owner moves to the partner's slot if
    /// that slot is free around the partner, else the partner moves to the owner's slot. If neither
    /// is free, both entries become None and ResolvePairs removes them. Returns true whenever a
    /// reverse entry was found, even when nothing changed.
    /// </summary>
    private bool ResolvePair(TargetInfo pair)
    {
        // Only slotted one-sided pairs are candidates. The reverse entry must also be slotted, but
        // its type is not checked.
        if (pair.SlotNum != 0 && pair.TargetType == NetCombatPairType.COMBAT_PAIR_FLANK)
        {
            TargetInfo targetInfo = targetPairs.Find(entry => entry.Owner == pair.Target && entry.Target == pair.Owner && entry.SlotNum != 0);
            if (targetInfo != null)
            {
                pair.TargetType = NetCombatPairType.COMBAT_PAIR_MATCHED;
                targetInfo.TargetType = NetCombatPairType.COMBAT_PAIR_MATCHED;
                // Example: A→B on slot 2, B→A on slot 5. If slot 5 around B is free, A moves to 5.
                // Otherwise, if slot 2 around A is free, B moves to 2. Otherwise both become None.
                if (pair.SlotNum != targetInfo.SlotNum)
                {
                    if (IsSlotOpen(pair.Target, targetInfo.SlotNum))
                        pair.SlotNum = targetInfo.SlotNum;
                    else if (IsSlotOpen(targetInfo.Target, pair.SlotNum))
                        targetInfo.SlotNum = pair.SlotNum;
                    else
                    {
                        pair.TargetType = NetCombatPairType.COMBAT_PAIR_NONE;
                        targetInfo.TargetType = NetCombatPairType.COMBAT_PAIR_NONE;
                    }
                }
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// A melee owner gets the Flank bonus when its target is attacking someone else. Ranged owners,
    /// targets without a pair, and mutual pairs get None. The Find per entry makes this quadratic
    /// in the pair count.
    /// </summary>
    public void ProcessBonus()
    {
        foreach (TargetInfo entry in targetPairs)
        {
            TargetInfo targetInfo = targetPairs.Find(other => other.Owner == entry.Target);
            if (!entry.Owner.IsRanged && targetInfo != null && targetInfo.Target != entry.Owner)
                entry.BonusType = NetCombatPairType.COMBAT_PAIR_FLANK;
            else
                entry.BonusType = NetCombatPairType.COMBAT_PAIR_NONE;
        }
    }

    /// <summary>
    /// Writes one debug line per pair, with both armies' ids and names, the slot and the type.
    /// </summary>
    private void LogPairs()
    {
        Debug.Log("Execution pair");
        foreach (TargetInfo entry in targetPairs)
        {
            Debug.Log("owner: " + entry.Owner.MyArmy.ArmyId + " " + entry.Owner.MyArmy.Name + " target: " + entry.Target.MyArmy.ArmyId + " " + entry.Target.MyArmy.Name + " slot: " + entry.SlotNum + " type: " + entry.TargetType.ToString());
        }
    }

    /// <summary>
    /// One reservation per unit, keyed by the unit reference.
    /// </summary>
    private sealed class WanderReservation
    {
        public ArmyAI Unit;
        public Vector3 Point;
    }
}
