/*
 * When a unit replans: at an interval, dynamically, or never.
 */
namespace Apex.PathFinding
{
	public enum ReplanMode
	{
		AtInterval,
		Dynamic,
		NoReplan
	}
}
