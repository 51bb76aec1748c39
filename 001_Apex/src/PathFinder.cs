using System.Collections.Generic;
using Apex.Common;
using Apex.PathFinding;
using Apex.WorldGeometry;
using UnityEngine;

/// <summary>
/// Finds paths for the armies on the battle grid. Armies register as blockers: while a blocker is
/// enabled, the cell it stands on is closed to every other army's search. Each army has at most
/// one search; its status and path are kept until the next search or a clear.
/// </summary>
public class PathFinder : MonoBehaviour
{
    public enum PathStatus
    {
        Unknown,
        Searching,
        Success,
        Failed,
    }

    private sealed class Blocker
    {
        public AttributeMask attributes;
        public bool enabled;
    }

    private sealed class SearchResult
    {
        public PathStatus status;
        public Path path;
    }

    private static PathFinder s_instance = null;

    private readonly PathingAStar m_engine = new PathingAStar();

    private readonly Dictionary<GameObject, Blocker> m_blockers = new Dictionary<GameObject, Blocker>();

    private readonly Dictionary<ArmyAI, SearchResult> m_results = new Dictionary<ArmyAI, SearchResult>();

    public static PathFinder Instance
    {
        get
        {
            if (s_instance == null)
            {
                GameObject gameObject = new GameObject("PathFinder");
                s_instance = gameObject.AddComponent<PathFinder>();
            }
            return s_instance;
        }
    }

    public static bool Exists
    {
        get { return s_instance != null; }
    }

    void OnDestroy()
    {
        if (s_instance == this)
        {
            s_instance = null;
        }
    }

    /// <summary>
    /// A new blocker blocks nothing until it is enabled.
    /// </summary>
    public void RegisterBlocker(GameObject blocker, AttributeMask attributes)
    {
        m_blockers[blocker] = new Blocker { attributes = attributes };
    }

    public void EnableBlocker(GameObject blocker)
    {
        Blocker entry;
        if (m_blockers.TryGetValue(blocker, out entry))
        {
            entry.enabled = true;
        }
    }

    public void UnRegisterBlocker(GameObject blocker)
    {
        m_blockers.Remove(blocker);
    }

    /// <summary>
    /// Searches from the army to the destination through the cells its attributes may enter,
    /// around the cells the other enabled blockers stand on.
    /// </summary>
    public void FindPathFor(ArmyAI ai, Vector3 destination, AttributeMask attributes)
    {
        List<Cell> blocked = new List<Cell>();
        foreach (KeyValuePair<GameObject, Blocker> pair in m_blockers)
        {
            if (!pair.Value.enabled || pair.Key == null || pair.Key == ai.MyArmy.gameObject)
            {
                continue;
            }
            IGrid grid = GridManager.instance.GetGrid(pair.Key.transform.position);
            Cell cell = grid != null ? grid.GetCell(pair.Key.transform.position) : null;
            if (cell != null && !cell.isBlocked)
            {
                cell.isBlocked = true;
                blocked.Add(cell);
            }
        }

        PathRequest request = new PathRequest { from = ai.Position, to = destination, requiredProperties = attributes };
        PathResult result = m_engine.FindPath(request);

        foreach (Cell cell in blocked)
        {
            cell.isBlocked = false;
        }

        bool success = result.status == PathingStatus.Complete;
        m_results[ai] = new SearchResult { status = success ? PathStatus.Success : PathStatus.Failed, path = success ? result.path : null };
    }

    public PathStatus GetPathStatusFor(ArmyAI ai)
    {
        SearchResult result;
        return m_results.TryGetValue(ai, out result) ? result.status : PathStatus.Unknown;
    }

    /// <summary>
    /// Null unless the army's last search succeeded.
    /// </summary>
    public Path GetPathResultFor(ArmyAI ai)
    {
        SearchResult result;
        return m_results.TryGetValue(ai, out result) ? result.path : null;
    }

    public void ClearPathFor(ArmyAI ai)
    {
        m_results.Remove(ai);
    }
}
