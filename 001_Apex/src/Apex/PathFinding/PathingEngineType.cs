/*
 * Search algorithm selection: A* is 0, Jump Point Search 1.
 */
namespace Apex.PathFinding
{
	public enum PathingEngineType
	{
		Astar = 0,
		JumpPointSearch = 1
	}
}
