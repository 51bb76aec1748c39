// Stand-in for Wintellect.PowerCollections' OrderedSet<T>: a set kept sorted by the items' own
// comparison, where an item that compares equal to one already held is not added.
using System.Collections;
using System.Collections.Generic;

namespace Wintellect.PowerCollections
{
    public class OrderedSet<T> : IEnumerable<T>
    {
        private readonly OrderedBag<T> m_items = new OrderedBag<T>();

        public int Count
        {
            get { return m_items.Count; }
        }

        /// <summary>
        /// Returns false, and keeps the set as it was, when an equal item is already held.
        /// </summary>
        public bool Add(T item)
        {
            if (m_items.Contains(item))
            {
                return false;
            }
            m_items.Add(item);
            return true;
        }

        public T GetFirst()
        {
            return m_items.GetFirst();
        }

        public T RemoveFirst()
        {
            return m_items.RemoveFirst();
        }

        public IEnumerator<T> GetEnumerator()
        {
            return m_items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
