/*
 * Pools GameObject instances by path and evicts whole paths, least recently used first. Get hands
 * out a pooled instance for the path or falls back to the caller's load function, and Return puts
 * an instance back. Remove, RemoveAllContains and Clear discard pooled instances through the
 * unload callback or Object.Destroy. The dictionary of per-path queues and the LRU list of paths
 * stay in step: a path is in one exactly when it is in the other.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A simple object pool with actively managed cache, based on LRU(Least Recently Used) algorithm.
/// </summary>
public class GameObjectCache
{
	public delegate GameObject LoadGameObjectFunction(string path);
	public delegate void UnloadGameObjectFunction(string path, GameObject obj);

	public const int CACHE_SIZE_MAX_DEFAULT = 64;
	public const int INSTANCE_MAX_DEFAULT = 64;
	public const int CACHE_REPORT_INTERVAL_DEFAULT = 100;

	private Dictionary<string, Queue<GameObject>> m_entries = new Dictionary<string, Queue<GameObject>>();
	private LinkedList<string> m_lruList = new LinkedList<string>();
	/// <summary>
	/// A value of 0 or less turns off path eviction; for m_instanceMax, 0 or less likewise lifts
	/// the per-path queue limit.
	/// </summary>
	private int m_cacheSizeMax = CACHE_SIZE_MAX_DEFAULT;
	private int m_instanceMax = INSTANCE_MAX_DEFAULT;
	private string m_name;
	private int m_reportInterval = CACHE_REPORT_INTERVAL_DEFAULT;
	/// <summary>
	/// m_cacheTotal counts every Get with a non-empty path, and m_cacheHitCount counts those served
	/// from a queue. Example: 3 hits out of 4 calls gives a HitRatio of 0.75.
	/// </summary>
	private int m_cacheTotal = 0;
	private int m_cacheHitCount = 0;
	private UnloadGameObjectFunction m_unloadFunc = null;

	public GameObjectCache(string name, int cacheSizeMax = CACHE_SIZE_MAX_DEFAULT, int instanceMax = INSTANCE_MAX_DEFAULT, int reportInterval = CACHE_REPORT_INTERVAL_DEFAULT, UnloadGameObjectFunction unloadFunc = null)
	{
		m_name = name;
		m_cacheSizeMax = cacheSizeMax;
		m_instanceMax = instanceMax;
		m_reportInterval = reportInterval;
		m_unloadFunc = unloadFunc;

		if (m_reportInterval <= 0)
		{
			m_reportInterval = CACHE_REPORT_INTERVAL_DEFAULT;
		}
	}

	public float HitRatio
	{
		get
		{
			if (m_cacheTotal == 0)
				return 0.0f;
			
			return (float)m_cacheHitCount / m_cacheTotal;
		}
	}

	public int Has(string path)
	{
		if (string.IsNullOrEmpty(path))
			return 0;

		Queue<GameObject> queue;
		if (!m_entries.TryGetValue(path, out queue))
		{
			return 0;
		}

		return queue.Count;
	}

	public GameObject Get(string path, LoadGameObjectFunction loadFunc = null)
	{
		if (string.IsNullOrEmpty(path))
			return null;
		
		++m_cacheTotal;
		bool report = (m_cacheTotal % m_reportInterval) == 0;
		if (report)
		{
			int instanceMaxInEntry = 0;
			int instanceCountTotalAveraged = 0;
			foreach (var e in m_entries)
			{
				int instanceCount = e.Value.Count;
				instanceCountTotalAveraged += instanceCount;
				if (instanceCount > instanceMaxInEntry)
				{
					instanceMaxInEntry = instanceCount;
				}
			}

			if (instanceCountTotalAveraged > 0)
			{
				// After this line the variable holds the rounded mean queue length per path; for
				// example, 7 instances over 3 paths gives 2.
				instanceCountTotalAveraged = Mathf.RoundToInt((float)instanceCountTotalAveraged / m_entries.Count);
			}

			Debug.Log("Pool[" + m_name + "]: Hit ratio = " + HitRatio + ", total paths = " + m_entries.Count
				+", instance count averaged = " + instanceCountTotalAveraged +", instance max = " + instanceMaxInEntry);
		}

		Queue<GameObject> queue;
		if (m_entries.TryGetValue(path, out queue))
		{
			// A lookup counts as a use of the path for LRU order, even when its queue is empty and
			// the call falls through to loadFunc.
			Update(path);

			if (queue.Count > 0)
			{
				++m_cacheHitCount;
				return queue.Dequeue();
			}
		}

		if (loadFunc != null)
		{
			// Loaded instances are not added to the pool here; they join it only when passed to
			// Return.
			return loadFunc(path);
		}

		return null;
	}

	public void Return(string path, GameObject obj)
	{
		Queue<GameObject> objectQueue;
		if (!m_entries.TryGetValue(path, out objectQueue))
		{
			var pathNode = m_lruList.AddLast(path);
			objectQueue = new Queue<GameObject>();
			m_entries.Add(path, objectQueue);
		}

		// When the per-path limit is reached, the object is not queued and is destroyed or
		// unloaded.
		if (m_instanceMax <= 0 || objectQueue.Count < m_instanceMax)
		{
			objectQueue.Enqueue(obj);
		}
		else if (m_unloadFunc != null)
		{
			m_unloadFunc(path, obj);
		}
		else
		{
			UnityEngine.Object.Destroy(obj);
		}

		// At most one path is evicted per call, and each call adds at most one new path. Example:
		// with a limit of 64, returning to a 65th path evicts the least recently used path along
		// with its queued instances.
		if (m_cacheSizeMax > 0)
		{
			if (m_lruList.Count > m_cacheSizeMax)
			{
				string oldestPath = m_lruList.First.Value;
				m_lruList.RemoveFirst();
				Remove(oldestPath);
			}
		}
	}

	public void Remove(string path)
	{
		Queue<GameObject> objectQueue;
		if (!m_entries.TryGetValue(path, out objectQueue))
		{
			return;
		}

		// Remove also takes the path out of the LRU list; eviction removes it there before calling this.
		m_entries.Remove(path);
		m_lruList.Remove(path);

		Destroy(path, objectQueue);
	}

	public void RemoveAllContains(string partialName)
	{
		List<string> toDel = new List<string>();
		foreach (var e in m_entries)
		{
			if (e.Key.Contains(partialName))
			{
				toDel.Add(e.Key);
			}
		}
		foreach (var p in toDel)
		{
			Remove(p);
		}
	}

	public void Clear()
	{
		foreach (var e in m_entries)
		{
			Destroy(e.Key, e.Value);
		}

		m_lruList.Clear();
		m_entries.Clear();
	}

	private void Update(string path)
	{
		// Moves the path to the most-recently-used end; callers pass only paths present in
		// m_entries, so the list is not empty here.
		if (m_lruList.Last.Value != path)
		{
			m_lruList.Remove(path);
			var pathNode = m_lruList.AddLast(path);
		}
	}

	private void Destroy(string path, Queue<GameObject> objectQueue)
	{
		if (objectQueue == null)
		{
			return;
		}

		foreach (var obj in objectQueue)
		{
			if (m_unloadFunc != null)
			{
				// Errors from the unload callback are logged per object, so one failure does not
				// stop the rest of the queue from being released.
				try
				{
					m_unloadFunc(path, obj);
				}
				catch (Exception ex)
				{
					Debug.LogException(ex);
				}
			}
			else
			{
				UnityEngine.Object.Destroy(obj);
			}
		}

		objectQueue.Clear();
	}
}
