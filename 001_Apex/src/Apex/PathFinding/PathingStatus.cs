/*
 * Pathing request outcome: Running is 0, Complete 7, CompletePartial 8; the values in between are
 * failure kinds.
 */
namespace Apex.PathFinding
{
	public enum PathingStatus
	{
		Running = 0,
		Failed = 1,
		Decayed = 2,
		StartOutsideGrid = 3,
		EndOutsideGrid = 4,
		NoRouteExists = 5,
		DestinationBlocked = 6,
		Complete = 7,
		CompletePartial = 8
	}
}
