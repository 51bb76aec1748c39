/*
 * Picks the skybox material and ambient light from configs keyed by the time of day at which each
 * takes over. It reacts to onTimeChanged and runs once in Start. Each call either stays inside the
 * cached span [m_fromTime, m_toTime) and only refreshes the ambient blend, or it looks up the span
 * holding the new time and records the configs half an hour either side. The skybox switches at
 * span boundaries, while ambient light blends over the 1800 s next to each boundary.
 */
using System;
using UnityEngine;

public class SkyboxController : MonoBehaviour
{
	[Serializable]
	public class SkyAndAmbientCfg
	{
		public float startTimeOfDay;

		public Material skybox;

		public Color ambientLight = Color.gray;
	}

	private const float CROSSFADE_TIME = 1800f;

	public SkyboxController.SkyAndAmbientCfg[] configs;

	/// <summary>
	/// Bounds of the cached span; both start at 0, so the first call always performs a lookup.
	/// </summary>
	private float m_fromTime;

	private float m_toTime;

	private float m_fromCrossfadeTime;

	private float m_toCrossfadeTime;

	private SkyboxController.SkyAndAmbientCfg m_currentCfg;

	private SkyboxController.SkyAndAmbientCfg m_fromCfg;

	private SkyboxController.SkyAndAmbientCfg m_toCfg;

	private void Awake()
	{
		DayTimeSimulator.onTimeChanged += this.OnUpdateTimeOfDay;
	}

	private void OnDestroy()
	{
		DayTimeSimulator.onTimeChanged -= this.OnUpdateTimeOfDay;
	}

	private void Start()
	{
		this.OnUpdateTimeOfDay(DayTimeSimulator.TimeOfDay);
	}

	private void UpdateCrossfade(float timeOfDay)
	{
		if (timeOfDay < this.m_fromCrossfadeTime)
		{
			if (this.m_fromCfg != null)
			{
				// Example: the span starts at 21600. Then m_fromCrossfadeTime is 23400, t is 0.5
				// at 21600 and reaches 1 at 23400, so the blend starts halfway from the previous
				// ambient.
				float t = 1f - (this.m_fromCrossfadeTime - timeOfDay) / 3600f;
				Color color = Color.Lerp(this.m_fromCfg.ambientLight, this.m_currentCfg.ambientLight, t);
				this.SetupAmbientLight(color);
				return;
			}
		}
		if (timeOfDay > this.m_toCrossfadeTime && this.m_toCfg != null)
		{
			// t is 0.5 at m_toTime. This matches the next span's starting blend, so ambient stays
			// continuous across the boundary.
			float t = (timeOfDay - this.m_toCrossfadeTime) / 3600f;
			Color color = Color.Lerp(this.m_currentCfg.ambientLight, this.m_toCfg.ambientLight, t);
			this.SetupAmbientLight(color);
			return;
		}
		this.SetupAmbientLight(this.m_currentCfg.ambientLight);
	}

	private void OnUpdateTimeOfDay(float timeOfDay)
	{
		if (timeOfDay >= this.m_fromTime && timeOfDay < this.m_toTime)
		{
			this.UpdateCrossfade(timeOfDay);
			return;
		}
		float fromTime = 0f;
		float toTime = 0f;
		SkyboxController.SkyAndAmbientCfg skyAndAmbientCfg = this.FindCfg(timeOfDay, ref fromTime, ref toTime);
		if (skyAndAmbientCfg == null)
		{
			return;
		}
		// The span is stored before the next lookups, which reuse fromTime and toTime as scratch.
		this.m_fromTime = fromTime;
		this.m_toTime = toTime;
		this.m_currentCfg = skyAndAmbientCfg;
		// The config active 1800 s before this span is null when no config starts that early, so
		// the first span gets no fade-in.
		SkyboxController.SkyAndAmbientCfg fromCfg = this.FindCfg(this.m_fromTime - CROSSFADE_TIME, ref fromTime, ref toTime);
		if (fromCfg != null)
		{
			this.m_fromCfg = fromCfg;
			this.m_fromCrossfadeTime = this.m_fromTime + CROSSFADE_TIME;
		}
		else
		{
			this.m_fromCfg = null;
		}
		SkyboxController.SkyAndAmbientCfg toCfg = this.FindCfg(this.m_toTime + CROSSFADE_TIME, ref fromTime, ref toTime);
		if (toCfg != null)
		{
			this.m_toCfg = toCfg;
			this.m_toCrossfadeTime = this.m_toTime - CROSSFADE_TIME;
		}
		this.UpdateCrossfade(timeOfDay);
		// The skybox is set only on span changes, not during the blend.
		RenderSettings.skybox = skyAndAmbientCfg.skybox;
	}

	private void SetupAmbientLight(Color color)
	{
		// Skips the write when the colour is unchanged.
		if (RenderSettings.ambientLight == color)
		{
			return;
		}
		RenderSettings.ambientLight = color;
	}

	/// <summary>
	/// Returns the config whose start is at or before timeOfDay and whose successor in the array
	/// starts after it. The last entry runs to OUtility.ONE_DAY_SECOND. Spans exist only between
	/// neighbouring entries.
	/// </summary>
	private SkyboxController.SkyAndAmbientCfg FindCfg(float timeOfDay, ref float fromTime, ref float toTime)
	{
		int count = this.configs.Length;
		for (int i = 0; i < count; i++)
		{
			if (this.configs[i].startTimeOfDay <= timeOfDay)
			{
				if (i + 1 < count)
				{
					if (this.configs[i + 1].startTimeOfDay > timeOfDay)
					{
						fromTime = this.configs[i].startTimeOfDay;
						toTime = this.configs[i + 1].startTimeOfDay;
						return this.configs[i];
					}
				}
				else
				{
					fromTime = this.configs[i].startTimeOfDay;
					toTime = OUtility.ONE_DAY_SECOND;
					return this.configs[i];
				}
			}
		}
		return null;
	}
}
