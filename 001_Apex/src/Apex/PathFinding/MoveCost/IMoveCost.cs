/*
 * Move cost provider: base cost, cost between two positions, and a heuristic to a goal.
 */
using Apex.WorldGeometry;

namespace Apex.PathFinding.MoveCost
{
	public interface IMoveCost
	{
		int baseMoveCost { get; }

		int GetMoveCost(IPositioned current, IPositioned other);

		int GetHeuristic(IPositioned current, IPositioned goal);
	}
}
