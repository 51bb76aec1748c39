using System.Collections.Generic;
using Apex.Common;
using Apex.PathFinding;
using UnityEngine;

/// <summary>
/// A path through several way points in their order: each leg from one point to the next is
/// searched on the battle grid, and the legs are joined into one route.
/// </summary>
public class MultiPath
{
    private readonly SortedList<int, Vector3> m_wayPoints = new SortedList<int, Vector3>();

    private readonly List<Vector3> m_route = new List<Vector3>();

    private MultiPath()
    {
    }

    /// <summary>
    /// True once Go has found every leg.
    /// </summary>
    public bool Found { get; private set; }

    /// <summary>
    /// The joined route from the start through every way point.
    /// </summary>
    public IList<Vector3> Route
    {
        get { return m_route; }
    }

    public static MultiPath Create()
    {
        return new MultiPath();
    }

    /// <summary>
    /// Way points are visited by their order number; a later point with the same number replaces
    /// the earlier one. The leg number names the leg the point ends.
    /// </summary>
    public void AddPathPoint(Vector3 point, int order, int leg)
    {
        m_wayPoints[order] = point;
    }

    /// <summary>
    /// True when every leg was found; a leg that cannot be found ends the route at the point before
    /// it.
    /// </summary>
    public bool Go(Vector3 start, AttributeMask attributes)
    {
        Found = false;
        m_route.Clear();
        m_route.Add(start);
        PathingAStar engine = new PathingAStar();
        Vector3 from = start;
        foreach (Vector3 to in m_wayPoints.Values)
        {
            PathResult result = engine.FindPath(new PathRequest { from = from, to = to, requiredProperties = attributes });
            if (result.status != PathingStatus.Complete)
            {
                return false;
            }
            for (int i = 0; i < result.path.count; i++)
            {
                m_route.Add(result.path[i].position);
            }
            from = to;
        }
        Found = true;
        return true;
    }

    public void Release()
    {
        m_wayPoints.Clear();
        m_route.Clear();
        Found = false;
    }
}
