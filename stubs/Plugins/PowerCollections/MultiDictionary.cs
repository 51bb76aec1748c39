// Stand-in for Wintellect.PowerCollections' MultiDictionary<TKey, TValue>: each key holds a
// collection of values, which the indexer hands out so a caller can remove from it in place.
using System.Collections.Generic;

namespace Wintellect.PowerCollections
{
    public class MultiDictionary<TKey, TValue>
    {
        private readonly Dictionary<TKey, List<TValue>> m_values = new Dictionary<TKey, List<TValue>>();
        private readonly bool m_allowDuplicateValues;

        public MultiDictionary(bool allowDuplicateValues)
        {
            m_allowDuplicateValues = allowDuplicateValues;
        }

        /// <summary>
        /// The values of the key; an unknown key gives an empty collection.
        /// </summary>
        public ICollection<TValue> this[TKey key]
        {
            get
            {
                List<TValue> values;
                if (!m_values.TryGetValue(key, out values))
                {
                    values = new List<TValue>();
                    m_values[key] = values;
                }
                return values;
            }
        }

        public void Add(TKey key, TValue value)
        {
            ICollection<TValue> values = this[key];
            if (m_allowDuplicateValues || !values.Contains(value))
            {
                values.Add(value);
            }
        }
    }
}
