/*
 * Keeps a list of handlers for each event type and fans notifications out to them. The singleton
 * is created lazily on a new GameObject that survives scene loads. AddTriggerHandler ignores a
 * handler already in the list, RemoveTriggerHandler ignores one that is absent, and
 * NotifyGameEventTrigger calls the handlers synchronously.
 */
using UnityEngine;
using net.velmevel.proto;
using j;
using System.Collections.Generic;
using System;

/// <summary>
/// Event trigger mgr.
/// Trigger gameevent for different packages
/// </summary>
public class EventTriggerMgr : MonoBehaviour
{
    #region Static Fields

    private static EventTriggerMgr s_instance = null;

	#endregion

	#region Properties

    public static EventTriggerMgr Instance
    {
        get
        {
            if (s_instance == null) 
			{
                s_instance = new GameObject(StringTable.Get(66804)).AddComponent<EventTriggerMgr>();
                DontDestroyOnLoad(s_instance);
            }
            return s_instance;
        }
    }
	#endregion
	/// <summary>
	/// A type's list is created on its first add and stays in the dictionary, possibly empty, after
	/// removals.
	/// </summary>
	private Dictionary<GameEventType, IList<IGameEventHandler>> m_eventHandlers = new Dictionary<GameEventType, IList<IGameEventHandler>>();

	public void RemoveTriggerHandler(GameEventType type, IGameEventHandler handler)
	{
		IList<IGameEventHandler> handlers = null;
		if (m_eventHandlers.TryGetValue(type, out handlers))
		{
			if (handlers.Contains(handler))
			{
				handlers.Remove(handler);
			}
		}
	}

	public void AddTriggerHandler(GameEventType type, IGameEventHandler handler)
	{
		IList<IGameEventHandler> handlers = null;
		if (!m_eventHandlers.TryGetValue(type, out handlers))
		{
			handlers = new List<IGameEventHandler>();
			m_eventHandlers.Add(type, handlers);
		}

		if (!handlers.Contains(handler))
		{
			handlers.Add(handler);
		}
	}

	/// <summary>
	/// Hands the event and its arguments to each handler registered for its type, in the order
	/// they were added.
	/// </summary>
	public void NotifyGameEventTrigger(GameEventType type, params object[] args)
	{
		IList<IGameEventHandler> handlers = null;
		if (m_eventHandlers.TryGetValue(type, out handlers))
		{
			// This enumerates the live List, so a handler that adds or removes registrations for
			// this same type inside HandleGameEvent makes the enumerator throw.
			foreach (IGameEventHandler handler in handlers)
			{
				handler.HandleGameEvent(type, args);
			}
		}
	}
}
