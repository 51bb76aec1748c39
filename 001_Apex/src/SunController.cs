/*
 * Places a sun or moon object on a circle of radius distance in this object's local x-y plane. The
 * position follows the simulated time of day, received from onTimeChanged and once in Start.
 */
using System;
using UnityEngine;

public class SunController : MonoBehaviour
{
	public bool isSun = true;

	public GameObject sun;

	public float distance = 100f;

	private void Awake()
	{
		DayTimeSimulator.onTimeChanged += this.OnUpdateTimeOfDay;
		if (this.sun == null)
		{
			// The whole game object is destroyed at the end of the frame; Start's null check
			// covers the time until then.
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}

	private void OnDestroy()
	{
		DayTimeSimulator.onTimeChanged -= this.OnUpdateTimeOfDay;
	}

	private void Start()
	{
		if (this.sun == null)
		{
			return;
		}
		this.OnUpdateTimeOfDay(DayTimeSimulator.TimeOfDay);
	}

	private void OnUpdateTimeOfDay(float timeOfDay)
	{
		this.sun.transform.localPosition = this.CalculatePos(timeOfDay);
	}

	private Vector3 CalculatePos(float timeOfDay)
	{
		float dayFraction = timeOfDay / OUtility.ONE_DAY_SECOND;
		// The sun gets an extra half turn so it sits opposite the moon. Fraction 0.5 puts the sun
		// at (0, distance) and the moon at (0, -distance).
		float angle = -Mathf.PI * (2f * dayFraction + (float)((!this.isSun) ? 0 : 1));
		float sin = Mathf.Sin(angle);
		float cos = Mathf.Cos(angle);
		return new Vector3(this.distance * sin, this.distance * cos, 0f);
	}
}
