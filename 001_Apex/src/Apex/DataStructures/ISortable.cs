using System;
using System.Collections.Generic;

namespace Apex.DataStructures
{
	/// <summary>
	/// Defines a contract for a type that implements internal sorting
	/// </summary>
	public interface ISortable<T>
	{
		/// <summary>
		/// Sorts the contents.
		/// </summary>
		void Sort();

		/// <summary>
		/// Sorts the contents.
		/// </summary>
		/// <param name="comparer">Comparer.</param>
		void Sort(IComparer<T> comparer);

		/// <summary>
		/// Sorts the range specified by index and length of the contents.
		/// </summary>
		/// <param name="index">Index.</param>
		/// <param name="length">Length.</param>
		void Sort(int index, int length);

		/// <summary>
		/// Sorts the specified index length comparer.
		/// </summary>
		/// <param name="index">Index.</param>
		/// <param name="length">Length.</param>
		/// <param name="comparer">Comparer.</param>
		void Sort(int index, int length, IComparer<T> comparer);
	}
}
