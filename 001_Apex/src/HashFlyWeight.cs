using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Cache that builds one T per distinct key and returns that same instance on every later request
/// for the key.
/// </summary>
public abstract class HashFlyWeight<T>
{
    protected delegate void DestroyMethodOfElement(T e);

    protected abstract T BuildFlyWeight(IHashFlyWeightDiff diff);

    private Dictionary<string, T> m_dicRootValues = new Dictionary<string, T>();

    /// <summary>
    /// Returns a copy of the values, so callers cannot change the cache through the array.
    /// </summary>
    protected T[] GetAll()
    {
        T[] vals = new T[m_dicRootValues.Values.Count];
        m_dicRootValues.Values.CopyTo(vals, 0);
        return vals;
    }

    protected T GetFlyWeight(IHashFlyWeightDiff diff)
    {
        string hashCode = diff.GetKey();

        if (m_dicRootValues.ContainsKey(hashCode))
        {
            return m_dicRootValues[hashCode];
        }
        else
        {
            // Built only on a miss. Two diffs with equal keys always share one instance.
            T newFlyWeight = BuildFlyWeight(diff);

            m_dicRootValues[hashCode] = newFlyWeight;

            return newFlyWeight;
        }
    }

    /// <summary>
    /// Passes each cached value to method, then empties the cache. With a null method, entries are
    /// only forgotten, not destroyed.
    /// </summary>
    protected virtual void Clear(DestroyMethodOfElement method)
    {
        if (method != null)
        {
            foreach (T e in m_dicRootValues.Values)
            {
                method(e);
            }
        }

        m_dicRootValues.Clear();
    }

    public int FlyWeightCount
    {
        get { return m_dicRootValues.Count; }
    }
}
