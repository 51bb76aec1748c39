/*
 * Forwards Unity log errors, exceptions and asserts to the server as client-error messages.
 * ProcessError, hooked into Application.logMessageReceived from Awake, queues matching entries.
 * Once the game core, client control and network client are ready, Update sends at most one queued
 * entry at a time, paced by a per-minute allowance read from configuration. A further send waits
 * until MessageComplete is called, and FatalError sends at once, bypassing the queue and the
 * allowance.
 */
using System.Collections;
using System.Collections.Generic;
using net.velmevel.proto;
using UnityEngine;

public class LogReflector : MonoBehaviour
{
	private class QueuedError
	{
		public float time;
		public ClientErrorType type;
		public string error;
		public string trace;
	}

	private static LogReflector s_instance = null;
	
	/// <summary>
	/// Stays false until Update finds all services ready and reads the rate limit.
	/// </summary>
	private bool m_running = false;
	/// <summary>
	/// True from a send until MessageComplete is called; while set, no other queued entry is sent.
	/// </summary>
	private bool m_messageSent = false;
	/// <summary>
	/// Set once the queue reaches k_queueLimit. New logs are dropped until the queue drains, and
	/// the send that empties it is flagged tooMany.
	/// </summary>
	private bool m_messageFull = false;

	// Calculate the ratio to display
	private float m_logsPerSecond = 0.0f;
	private int m_logsPerMinute = 0;
	/// <summary>
	/// Token allowance: it starts full at logsPerMinute and refills by logsPerMinute/60 per second,
	/// capped at logsPerMinute. At 30 per minute it refills 0.5 per second, so after a burst of 30
	/// sends the next waits 2 seconds; with the default 0 nothing is sent.
	/// </summary>
	private float m_throttleCount = 0.0f;

	private Queue<QueuedError> m_queue = new Queue<QueuedError>();
	private readonly int k_queueLimit = 20;
	
	public static LogReflector Instance { 
		get
		{
			if( s_instance == null )
			{
				GameObject go = new GameObject( j.StringTable.Get(65884) );
				GameObject.DontDestroyOnLoad( go );
				go.transform.parent = GameCore.Instance.transform;
				s_instance = go.AddComponent<LogReflector>();
			}
			return s_instance;
		}
	}

	public void Init()
	{}

	void Awake()
	{
		Application.logMessageReceived += ProcessError;
	}

	void OnDisable()
	{
		Application.logMessageReceived -= ProcessError;
	}

	void Start()
	{
	}

	void Update()
	{
		if (m_running == false)
		{
			if (!GameCore.Instance.IsReady || ClientControl.Instance == null || !ClientControl.Instance.IsReady || ONetworkClient.Instance == null)
			{
				return;
			}

			m_logsPerMinute = GameCore.Configuration.GetInt( j.StringTable.Get(65909), 0);
			m_logsPerSecond = m_logsPerMinute / 60.0f;
			m_throttleCount = m_logsPerMinute;
             
			m_running = true;
		}

		if (m_throttleCount < m_logsPerMinute)
		{
			m_throttleCount += m_logsPerSecond * Time.deltaTime;

			if (m_throttleCount > m_logsPerMinute)
			{
				m_throttleCount = m_logsPerMinute;
			}
		}

		if( !m_messageSent )
		{
			// Needs at least 1.0 in the allowance before a message can be sent.
			if (m_queue.Count > 0 && m_throttleCount >= 1.0f)
			{
				m_messageSent = true;

				m_throttleCount -= 1.0f;

				// Pop the queue, pick the bottom
				QueuedError queued = m_queue.Dequeue();

				MsgClientError ce = new MsgClientError();
				ce.timeSinceStart = queued.time;
				ce.errorType = queued.type;

				ce.errorMessage = queued.error.Replace( j.StringTable.Get(34783), j.StringTable.Get(65962) );
				// An empty trace is replaced by a fixed table string; otherwise the trace is
				// rewritten and given a suffix.
				if (queued.trace.Length == 0)
				{
					ce.stackTrace = j.StringTable.Get(42249);
				}
				else
				{
					ce.stackTrace = queued.trace.Replace( j.StringTable.Get(34783), j.StringTable.Get(65969) ) + j.StringTable.Get(65980);
				}

				// If the queue ran full, then this is the last error to
				// be sent
				bool full = false;
				if( m_messageFull && m_queue.Count == 0 )
				{
					m_messageFull = false;
					full = true;
				}

				ce.tooMany = full;

				MessageBody msgBody = new MessageBody();
				msgBody.clientError = ce;

				ONetworkClient.Instance.RequestServer( MessageId.MSG_CLIENT_ERROR, msgBody );
			}
		}
	}

	void ProcessError( string strCondition, string strStackTrace, LogType type )
	{
		if( m_messageFull )
		{
			return;
		}

		if( string.IsNullOrEmpty( strCondition ) )
		{
			strCondition = string.Empty;
		}

		if( string.IsNullOrEmpty( strStackTrace ) )
		{
			strStackTrace = string.Empty;
		}

		// Ignore other log types
		ClientErrorType protoType;
		switch( type )
		{
			case LogType.Assert:
				protoType = ClientErrorType.CLIENT_ERROR_TYPE_ASSERT;
			break;
			case LogType.Exception:
				protoType = ClientErrorType.CLIENT_ERROR_TYPE_EXCEPTION;
			break;
			case LogType.Error:
				protoType = ClientErrorType.CLIENT_ERROR_TYPE_ERROR;
			break;
			default:
				protoType = ClientErrorType.CLIENT_ERROR_TYPE_NONE;
			break;
		}

		// Log and Warning map to NONE here only to be skipped; real fatal reports go through
		// FatalError.
		if( protoType != ClientErrorType.CLIENT_ERROR_TYPE_NONE )
		{
			QueuedError queued = new QueuedError();
			queued.time = Time.time;
			queued.type = protoType;
			queued.error = strCondition;
			queued.trace = strStackTrace;
			
			m_queue.Enqueue(queued);
			// The check runs after enqueueing, so the 20th entry is kept and marks the queue full.
			if (m_queue.Count >= k_queueLimit)
			{
				m_messageFull = true;
			}
		}
	}

	public void MessageComplete()
	{
		m_messageSent = false;
	}

	/// <summary>
	/// Sends with type NONE and no trace straight to the network client, ignoring m_messageSent and
	/// the allowance. ONetworkClient.Instance must exist.
	/// </summary>
	public void FatalError( string inReason )
	{
		MsgClientError ce = new MsgClientError();
		ce.timeSinceStart = Time.time;
		ce.errorType = ClientErrorType.CLIENT_ERROR_TYPE_NONE;
		ce.errorMessage = inReason;
		ce.stackTrace = string.Empty;

		MessageBody msgBody = new MessageBody();
		msgBody.clientError = ce;

		ONetworkClient.Instance.RequestServer( MessageId.MSG_CLIENT_ERROR, msgBody );
	}

	void OnApplicationQuit()
	{
	}
}
