// Stand-in for Wintellect.PowerCollections' OrderedBag<T>: items kept sorted by their own
// comparison, smallest first; equal items are all kept, in the order they were added.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Wintellect.PowerCollections
{
    public class OrderedBag<T> : IEnumerable<T>
    {
        private readonly List<T> m_items = new List<T>();
        /// <summary>
        /// Always the default comparison, while the library's OrderedBag can also be built with a
        /// comparer the caller supplies.
        /// </summary>
        private readonly IComparer<T> m_comparer = Comparer<T>.Default;

        public int Count
        {
            get { return m_items.Count; }
        }

        public void Add(T item)
        {
            // Goes after every item that compares equal or smaller.
            int lo = 0, hi = m_items.Count;
            while (lo < hi)
            {
                int mid = (lo + hi) / 2;
                if (m_comparer.Compare(m_items[mid], item) <= 0)
                    lo = mid + 1;
                else
                    hi = mid;
            }
            m_items.Insert(lo, item);
        }

        public void AddMany(IEnumerable<T> items)
        {
            foreach (T item in items)
                Add(item);
        }

        public bool Contains(T item)
        {
            return FirstEqual(item) >= 0;
        }

        /// <summary>
        /// Removes the item itself; items that only compare equal to it stay.
        /// </summary>
        public bool Remove(T item)
        {
            int i = FirstEqual(item);
            for (; i >= 0 && i < m_items.Count && m_comparer.Compare(m_items[i], item) == 0; ++i)
            {
                // Asks for Equals as well as an equal comparison, while the library's Remove takes
                // any item the comparer rates equal.
                if (EqualityComparer<T>.Default.Equals(m_items[i], item))
                {
                    m_items.RemoveAt(i);
                    return true;
                }
            }
            return false;
        }

        public T GetFirst()
        {
            if (m_items.Count == 0)
                throw new InvalidOperationException("The collection is empty.");
            return m_items[0];
        }

        public T RemoveFirst()
        {
            T first = GetFirst();
            m_items.RemoveAt(0);
            return first;
        }

        public IEnumerable<T> FindAll(Predicate<T> predicate)
        {
            return m_items.FindAll(predicate);
        }

        public IEnumerator<T> GetEnumerator()
        {
            return m_items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private int FirstEqual(T item)
        {
            int lo = 0, hi = m_items.Count;
            while (lo < hi)
            {
                int mid = (lo + hi) / 2;
                if (m_comparer.Compare(m_items[mid], item) < 0)
                    lo = mid + 1;
                else
                    hi = mid;
            }
            return lo < m_items.Count && m_comparer.Compare(m_items[lo], item) == 0 ? lo : -1;
        }
    }
}
