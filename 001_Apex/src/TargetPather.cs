/*
 * Tracks one pathfinding request per attacking AI, keyed by TargetInfo.Owner, toward the target's
 * slot position, using the Apex PathFinder singleton. GetPath registers or resets an owner's entry
 * and returns whatever path is ready. Update then drives each entry along: an Unknown entry is
 * queued as Searching, a Searching entry is polled until it reaches Success or Failed, and a
 * Success entry is requeued once 0.25 seconds have passed. Failed entries, and entries whose info,
 * owner or target has become null, are removed on the next Update, so HasPathFailed reports true
 * only between those two frames.
 */
using System.Collections.Generic;
using Apex.PathFinding;
using UnityEngine;

public class TargetPather : MonoBehaviour
{
    /// <summary>
    /// m_updateTime records when the last successful path arrived, and m_currentDest the slot
    /// position last requested.
    /// </summary>
    public class TargetPathInfo
    {
        public TargetInfo m_targetInfo;
        public PathFinder.PathStatus m_status;
        public Path m_path;
        public float m_updateTime;
        public Vector3 m_currentDest = Vector3.zero;
    }

    /// <summary>
    /// Seconds a successful path is kept before it is requested again.
    /// </summary>
    private readonly float k_pathRefreshTime = 0.25f;

    List<TargetPathInfo> m_pathTargets = new List<TargetPathInfo>();

    // Interface
    private static TargetPather s_instance = null;

    public static TargetPather Instance
    {
        get
        {
            if (s_instance == null)
            {
                GameObject gameObject = new GameObject("TargetPather");
                s_instance = gameObject.AddComponent<TargetPather>();
            }
            return s_instance;
        }
    }

    void Awake()
    {

    }

    void Update()
    {
        var purgeInfoList = new List<TargetPathInfo>();
        foreach (var info in m_pathTargets)
        {
            if (info.m_targetInfo == null ||
                info.m_targetInfo.Owner == null ||
                info.m_targetInfo.Target == null)
            {
                purgeInfoList.Add(info);
                continue;
            }
            if (info.m_status == PathFinder.PathStatus.Unknown)
            {
                QueuePathFor(info);
            }
            else if (info.m_status == PathFinder.PathStatus.Failed)
            {
                // It failed before, so why try again.
                purgeInfoList.Add(info);
            }
            else if (info.m_status == PathFinder.PathStatus.Searching)
            {
                UpdatePathStatus(info);
            }
            else if (info.m_status == PathFinder.PathStatus.Success && NeedsUpdate(info))
            {
                QueuePathFor(info);
            }
        }
        // Removal waits until after the loop because changing m_pathTargets while enumerating it
        // would throw.
        foreach (var info in purgeInfoList)
        {
            var success = m_pathTargets.Remove(info);
        }
    }

    void OnDrawGizmos()
    {

    }

    /// <summary>
    /// False when the owner has no entry, including after a failed entry has been purged.
    /// </summary>
    public bool HasPathFailed(TargetInfo inTargetInfo)
    {
        if (inTargetInfo != null)
        {
            var info = m_pathTargets.Find(pti => pti.m_targetInfo.Owner == inTargetInfo.Owner);
            if (info != null)
            {
                if (info.m_status == PathFinder.PathStatus.Failed)
                {
                    return true;
                }
                return false;
            }
        }
        return false;
    }

    /// <summary>
    /// The first call for an owner only adds an entry and returns null, and the path appears after
    /// later Updates. When the owner's TargetInfo is a different object, the entry is reset to
    /// Unknown and null is returned.
    /// </summary>
    public Path GetPath(TargetInfo inTargetInfo)
    {
        if (inTargetInfo != null)
        {
            var info = m_pathTargets.Find(pti => pti.m_targetInfo.Owner == inTargetInfo.Owner);
            if (info == null)
            {
                var newInfo = new TargetPathInfo();
                newInfo.m_targetInfo = inTargetInfo;
                m_pathTargets.Add(newInfo);
            }
            else
            {
                if (info.m_targetInfo != inTargetInfo)
                {
                    // Target Changed
                    info.m_targetInfo = inTargetInfo;
                    info.m_status = PathFinder.PathStatus.Unknown;
                    info.m_path = null;
                }
                return info.m_path;
            }
        }
        return null;
    }

    /// <summary>
    /// Also clears the PathFinder's own state for the AI, even when no entry existed here.
    /// </summary>
    public void ClearPathFor(ArmyAI inAi)
    {
        var info = m_pathTargets.Find(pt => pt.m_targetInfo.Owner == inAi);
        if (info != null)
        {
            m_pathTargets.Remove(info);
        }
        PathFinder.Instance.ClearPathFor(inAi);
    }

    void QueuePathFor(TargetPathInfo inInfo)
    {
        // Destination is the target AI's slot, looked up through TargetMgr. Both armies' path
        // attributes are ORed so that the search allows terrain either army can use.
        var toSpot = TargetMgr.Instance.GetSlotPosition(inInfo.m_targetInfo.Target, inInfo.m_targetInfo.SlotNum);
        var terrainAttributes = inInfo.m_targetInfo.Owner.MyArmy.PathAttributes;
        terrainAttributes = terrainAttributes | inInfo.m_targetInfo.Target.MyArmy.PathAttributes;
        PathFinder.Instance.FindPathFor(inInfo.m_targetInfo.Owner, toSpot, terrainAttributes);
        inInfo.m_status = PathFinder.PathStatus.Searching;
        inInfo.m_currentDest = toSpot;
    }

    void UpdatePathStatus(TargetPathInfo inInfo)
    {
        var status = PathFinder.Instance.GetPathStatusFor(inInfo.m_targetInfo.Owner);
        // Any other status, such as still searching, leaves the entry as it is. Success stamps the
        // time that NeedsUpdate measures from.
        if (status == PathFinder.PathStatus.Success)
        {
            inInfo.m_status = status;
            inInfo.m_path = PathFinder.Instance.GetPathResultFor(inInfo.m_targetInfo.Owner);
            inInfo.m_updateTime = Time.time;
        }
        else if (status == PathFinder.PathStatus.Failed)
        {
            inInfo.m_status = status;
            inInfo.m_path = null;
        }
    }

    bool NeedsUpdate(TargetPathInfo inInfo)
    {
        // E.g. a path stored at time 3.0 is stale at 3.3, since 0.3 > 0.25.
        var timeSinceLast = Time.time - inInfo.m_updateTime;
        if (timeSinceLast > k_pathRefreshTime)
        {
            return true;
        }
        return false;
    }
}
