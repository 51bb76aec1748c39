/*
 * Caches one shared T per string key, so callers that describe the same variation get the same
 * instance. Subclasses supply a diff object whose GetKey identifies the variation, and
 * BuildFlyWeight, which creates the instance only the first time a key is seen.
 */
using UnityEngine;
using System.Collections.Generic;

public abstract class HashFlyWeight<T>
{
    protected delegate void DestroyMethodOfElement(T e);

    protected abstract T BuildFlyWeight(IHashFlyWeightDiff diff);

    private Dictionary<string, T> m_dicFlyWeights = new Dictionary<string, T>();

    /// <summary>
    /// Returns a snapshot array, so later cache changes do not affect it.
    /// </summary>
    protected T[] GetAll()
    {
        T[] vals = new T[m_dicFlyWeights.Values.Count];
        m_dicFlyWeights.Values.CopyTo(vals, 0);
        return vals;
    }

    protected T GetFlyWeight(IHashFlyWeightDiff diff)
    {
        string hashCode = diff.GetKey();

        if (m_dicFlyWeights.ContainsKey(hashCode))
        {
            return m_dicFlyWeights[hashCode];
        }
        else
        {
            // The diff is passed whole, so the builder can read fields that are not part of the
            // key.
            T newFlyWeight = BuildFlyWeight(diff);

            m_dicFlyWeights[hashCode] = newFlyWeight;

            return newFlyWeight;
        }
    }

    /// <summary>
    /// Lets a subclass dispose each cached instance before the cache is emptied. With a null
    /// method, the entries are only dropped.
    /// </summary>
    protected virtual void Clear(DestroyMethodOfElement method)
    {
        if (method != null)
        {
            foreach (T e in m_dicFlyWeights.Values)
            {
                method(e);
            }
        }

        m_dicFlyWeights.Clear();
    }

    public int FlyWeightCount
    {
        get { return m_dicFlyWeights.Count; }
    }
}
