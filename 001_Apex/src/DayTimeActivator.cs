/*
 * Turns the target transforms' game objects on when the day/night state matches activeDayTime and
 * off otherwise. With no targets assigned, it uses every transform under this object, itself
 * included. Changes arrive through onTimeChanged and are applied only when day or night flips.
 */
using UnityEngine;

public class DayTimeActivator : MonoBehaviour
{
	public Transform[] targetTransforms;

	public bool activeDayTime;

	private bool m_isDay;

	private bool m_initialized;

	private void Awake()
	{
		DayTimeSimulator.onTimeChanged += this.OnUpdateTimeOfDay;
		if (this.targetTransforms == null || this.targetTransforms.Length == 0)
		{
			this.targetTransforms = base.transform.GetComponentsInChildren<Transform>();
		}
	}

	private void OnDestroy()
	{
		DayTimeSimulator.onTimeChanged -= this.OnUpdateTimeOfDay;
	}

	private void Start()
	{
		this.OnUpdateTimeOfDay(DayTimeSimulator.TimeOfDay);
		if (!this.m_initialized)
		{
			this.m_initialized = true;
		}
	}

	private void OnUpdateTimeOfDay(float timeOfDay)
	{
		bool isDayTime = DayTimeSimulator.IsDayTime(timeOfDay);
		// m_initialized is still false during the call from Start, so the first evaluation always
		// applies, even when the default false already matches.
		if (this.m_isDay == isDayTime && this.m_initialized)
		{
			return;
		}
		this.m_isDay = isDayTime;
		bool active = isDayTime == this.activeDayTime;
		foreach (Transform transform in this.targetTransforms)
		{
			transform.gameObject.SetActive(active);
		}
	}
}
