using System;
using UnityEngine;

/// <summary>
/// The clock of a battle. Combat time runs with the frame time, faster while an ability asks for a
/// speed-up, and stands still while combat is paused; pauses nest, so combat runs again only when
/// every pause is undone.
/// </summary>
public class CombatTimebase : MonoBehaviour
{
	private static CombatTimebase s_instance = null;

	private int m_pauseCount;

	private float m_speedup = 1f;

	public event Action OnPause;

	public event Action OnUnpause;

	public static CombatTimebase Instance
	{
		get
		{
			if (s_instance == null)
			{
				GameObject gameObject = new GameObject("CombatTimebase");
				s_instance = gameObject.AddComponent<CombatTimebase>();
			}
			return s_instance;
		}
	}

	public static bool InstanceValid
	{
		get { return s_instance != null; }
	}

	public bool CombatPaused
	{
		get { return m_pauseCount > 0; }
	}

	/// <summary>
	/// The combat time of this frame; zero while paused.
	/// </summary>
	public float DeltaTime
	{
		get { return CombatPaused ? 0f : Time.deltaTime * m_speedup; }
	}

	/// <summary>
	/// Combat time since the battle began.
	/// </summary>
	public float TotalTime { get; private set; }

	void OnDestroy()
	{
		if (s_instance == this)
		{
			s_instance = null;
		}
	}

	void Update()
	{
		TotalTime += DeltaTime;
	}

	/// <summary>
	/// Starts a new battle's clock at zero, running.
	/// </summary>
	public void Reset()
	{
		TotalTime = 0f;
		m_pauseCount = 0;
		m_speedup = 1f;
	}

	public void PauseCombat()
	{
		m_pauseCount++;
		if (m_pauseCount == 1 && OnPause != null)
		{
			OnPause();
		}
	}

	/// <summary>
	/// An unpause without a pause does nothing.
	/// </summary>
	public void UnpauseCombat()
	{
		if (m_pauseCount == 0)
		{
			return;
		}
		m_pauseCount--;
		if (m_pauseCount == 0 && OnUnpause != null)
		{
			OnUnpause();
		}
	}

	public void RequestSpeedup(float factor)
	{
		m_speedup = factor > 0f ? factor : 1f;
	}

	public void SpeedupFinish()
	{
		m_speedup = 1f;
	}
}
