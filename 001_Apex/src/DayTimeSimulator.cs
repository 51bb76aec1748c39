/*
 * Keeps one static time of day in seconds, shared by all listeners, and advances it at timeScale
 * simulated seconds per real second. Each change is published through the static onTimeChanged
 * event. Time moves only once updateInterval real seconds have passed, so listeners see a jump per
 * interval rather than per frame. A non-negative debugTime pins the clock instead. LightAngle maps
 * both day and night onto a 0–180 degree arc.
 */
using System;
using UnityEngine;

public class DayTimeSimulator : MonoBehaviour
{
	public const float DAY_TOTAL_TIME = 86400f;

	public const float DAY_TIME_BEGIN = 21600f;

	public const float DAY_TIME_END = 64800f;

	public const float DEFAULT_TIME = 54000f;

	public float timeScale = 360f;

	public float updateInterval = 10f;

	public float debugTime = -1f;

	private static float s_timeOfDay;

	private float m_updateTime;

	public static event Action<float> onTimeChanged;

	public static float TimeOfDay
	{
		get
		{
			return DayTimeSimulator.s_timeOfDay;
		}
		set
		{
			// Setting the same value raises no event.
			if (DayTimeSimulator.s_timeOfDay == value)
			{
				return;
			}
			DayTimeSimulator.s_timeOfDay = value;
			if (DayTimeSimulator.onTimeChanged != null)
			{
				DayTimeSimulator.onTimeChanged(DayTimeSimulator.s_timeOfDay);
			}
		}
	}

	public static bool IsDay
	{
		get
		{
			return DayTimeSimulator.IsDayTime(DayTimeSimulator.TimeOfDay);
		}
	}

	public static bool IsDayTime(float timeOfDay)
	{
		return timeOfDay >= DAY_TIME_BEGIN && timeOfDay < DAY_TIME_END;
	}

	public static float DayScale
	{
		get
		{
			return DayTimeSimulator.s_timeOfDay / DAY_TOTAL_TIME;
		}
	}

	private void Awake()
	{
		if (this.debugTime >= 0f)
		{
			// Set on the field directly, so no event fires; listeners read the value in their own
			// Start.
			DayTimeSimulator.s_timeOfDay = this.debugTime;
		}
		else
		{
			DayTimeSimulator.s_timeOfDay = DEFAULT_TIME;
		}
	}

	private void Update()
	{
		// A zero timeScale freezes the clock, debugTime changes included.
		if (this.timeScale == 0f)
		{
			return;
		}
		if (this.debugTime >= 0f)
		{
			if (DayTimeSimulator.TimeOfDay != this.debugTime)
			{
				DayTimeSimulator.TimeOfDay = this.debugTime;
			}
		}
		else
		{
			float time = Time.time;
			// Example: timeScale 360 with a 10 s interval adds 3600 simulated seconds every 10
			// real seconds.
			if (this.m_updateTime + this.updateInterval > time)
			{
				return;
			}
			float elapsed = time - this.m_updateTime;
			this.m_updateTime = time;
			float timeOfDay = DayTimeSimulator.TimeOfDay + elapsed * this.timeScale;
			// Wraps once per step; a value exactly equal to DAY_TOTAL_TIME is not wrapped.
			if (timeOfDay > DAY_TOTAL_TIME)
			{
				timeOfDay -= DAY_TOTAL_TIME;
			}
			DayTimeSimulator.TimeOfDay = timeOfDay;
		}
	}

	public static float LightAngle
	{
		get
		{
			float fraction = 0f;
			if (!DayTimeSimulator.IsDay)
			{
				// Night: 18:00 maps to 0, midnight to 90, 06:00 to 180. At 03:00 (DayScale 0.125)
				// the angle is (0.25 + 0.125) * 360 = 135.
				fraction = ((DayTimeSimulator.DayScale <= 0.5f) ? (0.25f + DayTimeSimulator.DayScale) : (DayTimeSimulator.DayScale - 0.75f));
			}
			else
			{
				// Day: 06:00 maps to 0, noon to 90, 18:00 to 180.
				fraction = DayTimeSimulator.DayScale - 0.25f;
			}
			return fraction * 360f;
		}
	}
}
