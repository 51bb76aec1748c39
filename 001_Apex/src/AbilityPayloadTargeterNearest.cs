/*
 * Picks the armies nearest a reference point, up to the payload's MaxTargets. Friend payloads
 * measure from the owner; Enemy payloads measure from the primary target, or from the owner when
 * there is none. Candidates come from CombatMgr's team lists with FilterFunction passed along, and
 * subclasses can override FilterFunction. The survivors are sorted by squared distance and the
 * nearest kept; the first one becomes the current target location. Only commanders search, so a
 * soldier's targeter ends with no targets.
 */
using System.Collections;
using System.Collections.Generic;
using net.velmevel.proto;
using UnityEngine;

public partial class AbilityPayloadTargeterNearest : AbilityPayloadTargeter
{
    public delegate bool ExclusionFunction(ICombatObject obj);
    private Transform m_initialTargetLoc;

    public AbilityPayloadTargeterNearest(PayloadInfo info, Transform worldTarget)
        : base(info, worldTarget)
    {
        this.m_initialTargetLoc = this.GetInitialTargetLocation();
    }
    public override void Update() { }

    public override void InternalGetTargets()
    {
        // Any other target type returns without setting m_done.
        if (m_info.PayloadData.TargetType != AbilityTargetType.ATT_Friend && m_info.PayloadData.TargetType != AbilityTargetType.ATT_Enemy)
        {
            Debug.LogWarning(string.Format("Only enemy and friend target type is currently supported for Nearest.  Target type is {0}", m_info.PayloadData.TargetType));
            return;
        }

        if (m_info.Soldier.IASQ_IsCommander)
        {
            IList<Army> targets = null;
            Vector3 target_pos;
            if (AbilityTargetType.ATT_Friend == m_info.PayloadData.TargetType)
            {
                target_pos = m_info.Owner.ICO_Commander_Transform.position;
                // FilterFunction goes to CombatMgr together with the team; for Friend payloads it
                // returns true for the owner's own army.
                targets = CombatMgr.Instance.GetAllFriendsEx(m_info.Owner.ICO_Team, FilterFunction);
            }
            else
            {
                target_pos = this.m_info.PrimaryTarget != null
                    ? this.m_info.PrimaryTarget.ICO_Commander_Transform.position
                    : m_info.Owner.ICO_Commander_Transform.position;
                targets = CombatMgr.Instance.GetAllEnemiesEx(m_info.Owner.ICO_Team, FilterFunction);
            }

            FindTargets(
                target_pos,
                m_info.PayloadData.MaxTargets,
                targets,
                m_currentTargets);

        }

        // The nearest target becomes the location; with none, the constructor's initial location
        // is kept.
        if (m_currentTargets.Count > 0)
        {
            this.m_initialTargetLoc = m_currentTargets[0].ICO_Commander_Transform;
        }

        // Set even when nothing was found, or when a soldier skipped the search.
        m_done = true;
    }

    public override Transform GetCurrentTargetLocation()
    {
        return this.m_initialTargetLoc;
    }

    /// <summary>
    /// Returns true only for the owner's army, and only on Friend payloads; for every other case it
    /// returns false.
    /// </summary>
    public virtual bool FilterFunction(ICombatObject obj)
    {
        if (AbilityTargetType.ATT_Friend == m_info.PayloadData.TargetType)
        {
            return obj.ICO_Id == m_info.Owner.ICO_Id;
        }

        return false;
    }

    /// <summary>
    /// Adds the living candidates nearest the position to the results, nearest first, at most
    /// maxTargets of them.
    /// </summary>
    private void FindTargets(Vector3 position, int maxTargets, IList<Army> candidates, List<ICombatObject> results)
    {
        // Dead or null armies are dropped. Squared distance keeps the same order as true distance
        // without a square root.
        ArrayList pairs = new ArrayList();
        foreach (Army army in candidates)
        {
            if (army != null && army.IsAlive)
            {
                pairs.Add(new ArmyDistance((army.Position - position).sqrMagnitude, army));
            }
        }
        pairs.Sort(new ArmyDistanceSorter());
        // For example, squared distances 9, 4 and 25 with maxTargets 2 keep the armies at 4 and 9.
        // A maxTargets of zero or below adds nothing.
        for (int i = 0; i < pairs.Count && i < maxTargets; i++)
        {
            results.Add(((ArmyDistance)pairs[i]).army);
        }
    }

    private sealed class ArmyDistance
    {
        public float dist;
        public Army army;
        public ArmyDistance(float dist, Army army)
        {
            this.dist = dist;
            this.army = army;
        }
    }

    private sealed class ArmyDistanceSorter : IComparer
    {
        public int Compare(object x, object y)
        {
            ArmyDistance sx = x as ArmyDistance;
            ArmyDistance sy = y as ArmyDistance;

            // Anything that is not an ArmyDistance compares as equal. ArrayList.Sort is not
            // stable, so armies at equal distance may come out in any order.
            if ((sx == null) || (sy == null))
            {
                return 0;
            }
            else
            {
                return sx.dist.CompareTo(sy.dist);
            }
        }
    }

}
