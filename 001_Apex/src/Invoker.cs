/*
 * Runs parameterless callbacks after a delay measured in real time since startup, so
 * Time.timeScale does not affect them. Invoker.Instance lazily creates a persistent GameObject to
 * host the component, and its Update fires each due entry once and then drops it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public delegate void InvokerFunc();

public class InvokerEntry
{
	public InvokerFunc func;
	public float startTime;
	public float waitTime;

	public InvokerEntry()
	{}

	public InvokerEntry(InvokerFunc inFunc, float inStartTime, float inWaitTime)
	{
		func = inFunc;
		startTime = inStartTime;
		waitTime = inWaitTime;
	}

	public InvokerEntry(InvokerFunc inFunc, float inWaitTime)
	{
		func = inFunc;
		startTime = 0.0f;
		waitTime = inWaitTime;
	}
}

/// <summary>
/// A time-based action callback executor.
/// </summary>
public class Invoker : MonoBehaviour
{
	#region Singleton

	private static Invoker s_instance = null;
	public static Invoker Instance
	{
		get
		{
			if (s_instance == null)
			{
				var go = new GameObject(typeof(Invoker).Name);
				s_instance = go.AddComponent<Invoker>();
				if (s_instance != null)
				{
					DontDestroyOnLoad(go);
				}
			}
			return s_instance;
		}
	}

	#endregion Singleton

	private HashSet<InvokerEntry> m_entries = new HashSet<InvokerEntry>();
	private List<InvokerEntry> m_processList = new List<InvokerEntry>();

	public InvokerEntry Invoke(InvokerFunc func, float waitTime)
	{
		InvokerEntry entry = new InvokerEntry(func, Time.realtimeSinceStartup, waitTime);
		Invoke(entry);
		return entry;
	}

	public void Invoke(InvokerEntry entry)
	{
		// An entry that is already scheduled is left unchanged, so invoking it again neither
		// reschedules nor duplicates it.
		if (!m_entries.Contains(entry))
		{
			entry.startTime = Time.realtimeSinceStartup;
			m_entries.Add(entry);
		}
	}
	
	public bool CancelInvoke(InvokerEntry entry)
	{
		if (m_entries.Contains(entry))
		{
			m_entries.Remove(entry);
			return true;
		}

		return false;
	}

	private void Update()
	{
		// Check if any entry is timed up, move it to process list.
		foreach (InvokerEntry entry in m_entries)
		{
			// Example: an entry scheduled at 10 s with waitTime 2 fires in the first Update at or
			// after 12 s.
			if (Time.realtimeSinceStartup >= entry.startTime + entry.waitTime)
				m_processList.Add(entry);
		}

		// Invoke functions in process list. (Behaviors of functions may create additional entries.)
		for (int i = 0; i < m_processList.Count; ++i) 
		{
			// Removing the entry before calling it lets a callback reschedule that same entry;
			// entries added during this loop wait for the next Update.
			m_entries.Remove(m_processList[i]);
			m_processList[i].func();
		}

		m_processList.Clear();
	}
}
