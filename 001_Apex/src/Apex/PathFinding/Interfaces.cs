/*
 * Pathfinding contracts for Apex Path: per-cell cost strategies, move-cost providers and path
 * smoothers, each with a factory that creates it, plus the engine that processes requests and the
 * service that queues them. A unit that needs a path receives it through ConsumePathResult. Portal
 * nodes join the path-node, grid-cell and positioned contracts and add heuristics, costs and an
 * Execute step that moves a unit across the portal.
 */
using System;
using System.Collections;
using Apex.PathFinding.MoveCost;
using Apex.WorldGeometry;
using UnityEngine;

namespace Apex.PathFinding
{
	/// <summary>
	/// Given the unit, its current destination and its path, returns a Path to use after
	/// replanning.
	/// </summary>
	public delegate Path ReplanCallback(GameObject unit, IPositioned currentDestination, Path path);

	public interface ICellCostStrategy
	{
		/// <summary>
		/// Cost of one grid cell, given unit properties passed as a plain object.
		/// </summary>
		int GetCellCost(IGridCell cell, object unitProperties);
	}

	public interface ICellCostStrategyFactory
	{
		ICellCostStrategy CreateCostStrategy();
	}

	public interface IDirectPather
	{
		/// <summary>
		/// Takes a path request and returns a request, resolving a direct path.
		/// </summary>
		IPathRequest ResolveDirectPath(IPathRequest req);
	}

	public interface IMoveCostFactory
	{
		IMoveCost CreateMoveCostProvider();
	}

	public interface INeedPath
	{
		void ConsumePathResult(PathResult result);
	}

	public interface IPathingEngine
	{
		void ProcessRequest(IPathRequest request);

		/// <summary>
		/// Coroutine form of ProcessRequest, returned as an IEnumerator to step through.
		/// </summary>
		IEnumerator ProcessRequestCoroutine(IPathRequest request);
	}

	public interface IPathService : IDisposable
	{
		void QueueRequest(IPathRequest request);

		/// <summary>
		/// Same as the other overload, but with an explicit int priority.
		/// </summary>
		void QueueRequest(IPathRequest request, int priority);
	}

	public interface IPathSmootherFactory
	{
		ISmoothPaths CreateSmoother();
	}

	/// <summary>
	/// A portal node is at once a path node, a grid cell and a positioned point.
	/// </summary>
	public interface IPortalNode : IPathNode, IGridCell, IPositioned
	{
		GridPortal portal { get; }

		IPortalNode partner { get; }

		int GetHeuristic(IPathNode goal, IMoveCost moveCostProvider);

		/// <summary>
		/// The second overload also takes the node the heuristic is measured from.
		/// </summary>
		int GetHeuristic(IPathNode node, IPathNode goal, IMoveCost moveCostProvider);

		int GetCost(IPositioned from, IPositioned to, IMoveCost costProvider);

		/// <summary>
		/// Takes the unit's Transform, a target and a completion callback, and returns an IGrid.
		/// </summary>
		IGrid Execute(Transform unit, IPositioned to, Action callWhenComplete);
	}

	public interface ISmoothPaths
	{
		/// <summary>
		/// Smooths the path ending at goal, limited by maxPathLength and scored with costStrategy.
		/// </summary>
		Path Smooth(IPathNode goal, int maxPathLength, IPathRequest request, ICellCostStrategy costStrategy);
	}
}
