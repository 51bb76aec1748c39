/*
 * Request kind: a normal path, or intel only.
 */
namespace Apex.PathFinding
{
	public enum RequestType
	{
		Normal,
		IntelOnly
	}
}
