/*
 * Drives a light's rotation, colour and intensity from the simulated time of day. It re-evaluates
 * on every DayTimeSimulator.onTimeChanged event and once in Start. The rotation root turns about z
 * to LightAngle. The colour is the day or night colour, crossfading toward the other in the first
 * and last 30 degrees of the 0–180 arc, and intensity follows the same fade factor.
 */
using System;
using UnityEngine;

public class DayLightController : MonoBehaviour
{
	private const float CROSSFADE_ANGLE = 30f;

	private const float FIX_ANGLE = 0f;

	private const float FIX_ANGLE_CENTER = 90f;

	public Light light;

	public Transform rotationRoot;

	public float OriginalIntensityScale = 0.5f;

	public Color DayColor;

	public Color NightColor;

	private void Awake()
	{
		DayTimeSimulator.onTimeChanged += this.OnUpdateTimeOfDay;
		if (this.light == null)
		{
			this.light = base.GetComponent<Light>();
		}
		if (this.light == null)
		{
			// Only this component is removed, not the game object; OnDestroy then drops the
			// subscription made above.
			UnityEngine.Object.Destroy(this);
			return;
		}
	}

	private void OnDestroy()
	{
		DayTimeSimulator.onTimeChanged -= this.OnUpdateTimeOfDay;
	}

	private void Start()
	{
		this.light.enabled = true;
		this.OnUpdateTimeOfDay(DayTimeSimulator.TimeOfDay);
	}

	private void OnUpdateTimeOfDay(float timeOfDay)
	{
		bool isDay = DayTimeSimulator.IsDay;
		float lightAngle = DayTimeSimulator.LightAngle;
		// Only an angle of exactly 90 takes the second branch, and with FIX_ANGLE at 0 that also
		// yields 90, so angle equals lightAngle.
		float angle = ((!Mathf.Abs(lightAngle - FIX_ANGLE_CENTER).Equals(0f)) ? lightAngle : (FIX_ANGLE_CENTER + ((lightAngle >= FIX_ANGLE_CENTER) ? FIX_ANGLE : (-FIX_ANGLE))));
		this.rotationRoot.rotation = Quaternion.Euler(0f, 0f, angle);
		float d = 1f;
		Color color = ((!isDay) ? this.NightColor : this.DayColor);
		Color otherColor = ((!isDay) ? this.DayColor : this.NightColor);
		// Example: lightAngle 15 gives d = 0.5, a colour halfway from the other colour to the
		// current one, and half intensity.
		if (lightAngle < CROSSFADE_ANGLE)
		{
			d = lightAngle / CROSSFADE_ANGLE;
			this.light.color = Color.Lerp(otherColor, color, d);
		}
		else if (lightAngle > 150f)
		{
			// At 165 degrees d = 0.5; at 180, d = 0, giving fully the other colour and zero
			// intensity.
			d = (180f - lightAngle) / CROSSFADE_ANGLE;
			this.light.color = Color.Lerp(color, otherColor, d);
		}
		else
		{
			this.light.color = color;
		}
		// Between 30 and 150 degrees d stays 1, so intensity is the full OriginalIntensityScale.
		this.light.intensity = Mathf.Lerp(0f, this.OriginalIntensityScale, d);
	}
}
