// Stand-in for the Apex Path asset (Apex Game Tools), Apex.PathFinding: path requests, their results and
// paths, and an A* engine that searches the grid holding the request's start, over the 8 neighbours of
// each cell, never cutting a closed corner, through the cells the requester's attributes may enter.
using System.Collections;
using System.Collections.Generic;
using Apex.Common;
using Apex.DataStructures;
using Apex.PathFinding.MoveCost;
using Apex.WorldGeometry;
using UnityEngine;

namespace Apex.PathFinding
{
    public interface IPathNode : IPositioned
    {
        bool isWalkable(AttributeMask attributes);
    }

    public interface IPathRequest
    {
        Vector3 from { get; }

        Vector3 to { get; }

        AttributeMask requiredProperties { get; }

        INeedPath requester { get; }
    }

    public class PathRequest : IPathRequest
    {
        public Vector3 from { get; set; }

        public Vector3 to { get; set; }

        public AttributeMask requiredProperties { get; set; }

        public INeedPath requester { get; set; }
    }

    // The points to walk, in order, ending at the request's destination.
    public class Path : IIndexable<IPositioned>
    {
        readonly List<IPositioned> m_Points;

        public Path(List<IPositioned> points) { m_Points = points; }

        public int count { get { return m_Points.Count; } }

        public IPositioned this[int idx] { get { return m_Points[idx]; } }
    }

    public class PathResult
    {
        public PathResult(PathingStatus status, Path path, IPathRequest originalRequest)
        {
            this.status = status;
            this.path = path;
            this.originalRequest = originalRequest;
        }

        public PathingStatus status { get; private set; }

        public Path path { get; private set; }

        public IPathRequest originalRequest { get; private set; }
    }

    sealed class Waypoint : IPositioned
    {
        public Waypoint(Vector3 position) { this.position = position; }

        public Vector3 position { get; private set; }
    }

    // Costs in tenths of a world unit of straight-line distance.
    public class DistanceMoveCost : IMoveCost
    {
        public int baseMoveCost { get { return 10; } }

        public int GetMoveCost(IPositioned current, IPositioned other)
        {
            return Mathf.RoundToInt(Vector3.Distance(current.position, other.position) * baseMoveCost);
        }

        public int GetHeuristic(IPositioned current, IPositioned goal)
        {
            return GetMoveCost(current, goal);
        }
    }

    public class PathingAStar : IPathingEngine
    {
        readonly IMoveCost m_MoveCost;

        public PathingAStar() : this(new DistanceMoveCost()) { }

        public PathingAStar(IMoveCost moveCost) { m_MoveCost = moveCost; }

        // Searches at once and hands the result to the request's requester.
        public void ProcessRequest(IPathRequest request)
        {
            PathResult result = FindPath(request);
            if (request.requester != null)
                request.requester.ConsumePathResult(result);
        }

        public IEnumerator ProcessRequestCoroutine(IPathRequest request)
        {
            yield return null;
            ProcessRequest(request);
        }

        public PathResult FindPath(IPathRequest request)
        {
            IGrid grid = GridManager.instance.GetGrid(request.from);
            Cell start = grid == null ? null : grid.GetCell(request.from);
            if (start == null)
                return new PathResult(PathingStatus.StartOutsideGrid, null, request);
            Cell goal = grid.GetCell(request.to);
            if (goal == null)
                return new PathResult(PathingStatus.EndOutsideGrid, null, request);
            AttributeMask attributes = request.requiredProperties;
            if (!goal.isWalkable(attributes))
                return new PathResult(PathingStatus.DestinationBlocked, null, request);

            var cost = new Dictionary<Cell, int> { { start, 0 } };
            var cameFrom = new Dictionary<Cell, Cell>();
            var closed = new HashSet<Cell>();
            var open = new PriorityQueue<Cell, int>();
            open.Enqueue(start, m_MoveCost.GetHeuristic(start, goal));
            while (open.Count > 0)
            {
                Cell current = open.Dequeue();
                if (current == goal)
                    return new PathResult(PathingStatus.Complete, Trace(cameFrom, goal, request.to), request);
                if (!closed.Add(current))
                    continue;
                foreach (Cell next in grid.GetNeighbours(current))
                {
                    if (closed.Contains(next) || !next.isWalkable(attributes) || CutsCorner(grid, current, next, attributes))
                        continue;
                    int g = cost[current] + m_MoveCost.GetMoveCost(current, next);
                    int known;
                    if (cost.TryGetValue(next, out known) && known <= g)
                        continue;
                    cost[next] = g;
                    cameFrom[next] = current;
                    open.Enqueue(next, g + m_MoveCost.GetHeuristic(next, goal));
                }
            }
            return new PathResult(PathingStatus.NoRouteExists, null, request);
        }

        static bool CutsCorner(IGrid grid, Cell from, Cell to, AttributeMask attributes)
        {
            if (from.matrixPosX == to.matrixPosX || from.matrixPosZ == to.matrixPosZ)
                return false;
            return !grid.GetCell(to.matrixPosX, from.matrixPosZ).isWalkable(attributes)
                || !grid.GetCell(from.matrixPosX, to.matrixPosZ).isWalkable(attributes);
        }

        static Path Trace(Dictionary<Cell, Cell> cameFrom, Cell goal, Vector3 destination)
        {
            var points = new List<IPositioned> { new Waypoint(destination) };
            for (Cell c = goal; cameFrom.TryGetValue(c, out c);)
                if (cameFrom.ContainsKey(c))
                    points.Add(c);
            points.Reverse();
            return new Path(points);
        }
    }
}
