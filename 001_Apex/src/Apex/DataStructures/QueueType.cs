/*
 * Whether a priority queue orders by smallest (Min, 0) or largest (Max, 1).
 */
namespace Apex.DataStructures
{
	public enum QueueType
	{
		Min = 0,
		Max = 1
	}
}
