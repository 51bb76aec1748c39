/*
 * Read-only access by int index, with count giving the number of items.
 */
namespace Apex.DataStructures
{
	/// <summary>
	/// Defines a contract for indexable types
	/// </summary>
	public interface IIndexable<T>
	{
		int count { get; }

		T this[int idx] { get; }
	}
}
