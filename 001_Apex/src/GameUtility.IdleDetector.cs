/*
 * Detects player inactivity. Touch and gesture events, or Ping from other code, reset the
 * last-active time. A check that repeats every checkInterval seconds shows an idle message box
 * once idleTimeout has passed, and it lowers the frame rate until the player confirms the box.
 * Checks are skipped while Paused or while that dialog is up. Unmonitored screens, ignored
 * dialogs, masked input and tutorials restart the timer instead of counting as idle.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class IdleDetector : MonoBehaviour, IDisableObfuscation
{
	public static void Ping()
	{
		var i = s_instance;
		if (i == null)
			return;

		i._ping();
	}

	private static bool s_checkPaused;
	public static bool Paused
	{
		get { return s_checkPaused; }
		set
		{
			if (s_checkPaused == value)
				return;

			s_checkPaused = value;
			// Unpausing restarts the timer, so time spent paused is not counted as idle.
			if (!value)
			{
				Ping();
			}
		}
	}

	public float checkInterval = 30f;	// In seconds.
	public float idleTimeout = 120f;	// In seconds.

	/// <summary>
	/// The frame rate used when idle. 0 for original frame rate.
	/// </summary>
	public int idleFrameRate = 5;

	private float m_lastActiveTime;
	private bool m_isDetected;
	public string[] monitoredScreens;
	public string[] ignoredDialogs;
	private HashSet<string> m_monitoredScreens;
	private HashSet<string> m_ignoredDialogs;

	/// <summary>
	/// Sentinel meaning that no original frame rate has been recorded yet.
	/// </summary>
	private const int INIT_FRAME_RATE = -2;
	private int m_originalFrameRate = INIT_FRAME_RATE;

	private void Start()
	{
		s_instance = this;

		m_lastActiveTime = Now;

		m_monitoredScreens = new HashSet<string>(monitoredScreens);
		m_ignoredDialogs = new HashSet<string>(ignoredDialogs);

		InvokeRepeating("CheckIdle", checkInterval, checkInterval);
	}

	private void OnEnable()
	{
		FingerGestures.OnFingerEvent += HandleFingerEvent;
		FingerGestures.OnGestureEvent += HandleGestureEvent;
	}

	private void OnDisable()
	{
		FingerGestures.OnFingerEvent -= HandleFingerEvent;
		FingerGestures.OnGestureEvent -= HandleGestureEvent;
	}

	private void HandleFingerEvent(FingerEvent eventData)
	{
		Ping();
	}

	private void HandleGestureEvent(Gesture gesture)
	{
		Ping();
	}

	private static IdleDetector s_instance = null;

	/// <summary>
	/// Time.time follows Time.timeScale, so idle time is measured in scaled game time.
	/// </summary>
	private float Now { get { return Time.time; } }

	private void CheckIdle()
	{
		if (s_checkPaused || m_isDetected)
			return;

		// With the defaults, detection happens at the first check at least 120 s after the last
		// input, which means after between 120 and 150 s of inactivity.
		float idleSec = Now - m_lastActiveTime;
		if (idleSec < idleTimeout)
			return;

		if (IsCurrentlyIgnored())
		{
			_ping();
			return;
		}

		var result = GameUI.MessageBox(
			UIUtility.GetLocal("IDLE_DIALOG_MSG"),
			UIUtility.GetLocal("IDLE_DIALOG_TITLE"),
			UIUtility.GetLocal("IDLE_DIALOG_CONFIRM"),
			OnIdleDialogConfirmed);

		// m_isDetected is set only when the dialog was opened or queued; otherwise the next check
		// tries again.
		if (result == GameUI.OpenDialogResult.Success || result == GameUI.OpenDialogResult.Queued)
		{
			LowerFPS();
			m_isDetected = true;
		}
	}

	private void OnIdleDialogConfirmed()
	{
		_ping();

		// Restore FPS.
		RestoreFPS();
		m_isDetected = false;
	}

	private void _ping()
	{
		m_lastActiveTime = Now;
	}

	private bool IsCurrentlyIgnored()
	{
		if (!m_monitoredScreens.Contains(GameUI.CurrentScreen))
			return true;

		string curDialogName = GameUI.GetCurDialogName();
		if (!string.IsNullOrEmpty(curDialogName) && m_ignoredDialogs.Contains(curDialogName))
			return true;

		if (GameUI.IsOpMasked)
			return true;
		
		if (TutorialMgr.InLessoning)
			return true;

		return false;
	}

	private void LowerFPS()
	{
		// Record original FPS only when it's first change.
		if (m_originalFrameRate == INIT_FRAME_RATE)
		{
			m_originalFrameRate = Application.targetFrameRate;
		}

		Application.targetFrameRate = idleFrameRate;
	}

	private void RestoreFPS()
	{
		if (m_originalFrameRate != INIT_FRAME_RATE)
		{
			Application.targetFrameRate = m_originalFrameRate;
		}
	}
}
