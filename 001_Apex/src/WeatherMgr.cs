/*
 * Switches between configured weathers, each naming a level for cloud, rain and snow, and pushes
 * those levels to child managers created on demand from prefabs. Start schedules RandomSwitch
 * every randomSwitchInterval seconds after a 2 s delay. A switch compares each new level with the
 * weather still recorded as current and touches only managers whose level changes. Clouds are
 * tuned through CloudMgr's count and rate fields, rain through RainMgr.Level, and currentWeather
 * gets a readable label.
 */
using System;
using UnityEngine;

public class WeatherMgr : MonoBehaviour, IDisableObfuscation
{
	[Serializable]
	public class WeatherCfg
	{
		public string desc;

		public WeatherLevel cloud;

		public WeatherLevel rain;

		public WeatherLevel snow;
	}

	[Serializable]
	public class CloudCfg
	{
		public int countInitial;

		public int countMax;

		public float generateSpeed;
	}

	public WeatherMgr.WeatherCfg[] weathers;

	public WeatherMgr.CloudCfg[] cloudCfgs;

	public GameObject cloudMgrPrefab;

	public GameObject rainMgrPrefab;

	public GameObject snowMgrPrefab;

	public string currentWeather;

	public float randomSwitchInterval = 10f;

	/// <summary>
	/// -1 means no weather yet, so Current is null and every previous level counts as None.
	/// </summary>
	private int m_currentIndex = -1;

	private CloudMgr m_cloudMgr;

	private RainMgr m_rainMgr;

	private WeatherMgr.WeatherCfg m_currentCfg;

	private WeatherMgr.WeatherCfg Current
	{
		get
		{
			if (this.m_currentIndex < 0 || this.m_currentIndex >= this.weathers.Length)
			{
				return null;
			}
			return this.weathers[this.m_currentIndex];
		}
	}

	private WeatherMgr.CloudCfg GetCloudCfg(WeatherLevel level)
	{
		// Level 1 maps to cloudCfgs[0]; out-of-range levels give null.
		int index = (int)(level - 1);
		if (index < 0 || index >= this.cloudCfgs.Length)
		{
			return null;
		}
		return this.cloudCfgs[index];
	}

	private void Start()
	{
		if (this.randomSwitchInterval > 0f)
		{
			// InvokeRepeating finds the method by name, so renaming RandomSwitch breaks the timer.
			base.InvokeRepeating("RandomSwitch", 2f, this.randomSwitchInterval);
		}
	}

	private void RandomSwitch()
	{
		if (this.weathers.Length == 0)
		{
			return;
		}
		// Drawing the current index again is a no-op in SwitchTo, so a tick can leave the weather
		// unchanged.
		int index = UnityEngine.Random.Range(0, this.weathers.Length);
		this.SwitchTo(index);
	}

	public CloudMgr GetCloudMgr()
	{
		if (this.m_cloudMgr == null)
		{
			if (this.cloudMgrPrefab == null)
			{
				return null;
			}
			// Created once and cached; the prefab must carry a CloudMgr or the cached value stays
			// null and a new one is created on each call.
			GameObject cloudMgrObject = UnityEngine.Object.Instantiate<GameObject>(this.cloudMgrPrefab);
			cloudMgrObject.transform.parent = base.transform;
			this.m_cloudMgr = cloudMgrObject.GetComponent<CloudMgr>();
		}
		return this.m_cloudMgr;
	}

	public RainMgr GetRainMgr()
	{
		if (this.m_rainMgr == null)
		{
			if (this.rainMgrPrefab == null)
			{
				return null;
			}
			GameObject rainMgrObject = UnityEngine.Object.Instantiate<GameObject>(this.rainMgrPrefab);
			rainMgrObject.transform.parent = base.transform;
			this.m_rainMgr = rainMgrObject.GetComponent<RainMgr>();
		}
		return this.m_rainMgr;
	}

	private void SwitchTo(int index)
	{
		if (index < 0 || index >= this.weathers.Length)
		{
			Debug.LogError("Invalid weather index: " + index);
			return;
		}
		if (index == this.m_currentIndex)
		{
			return;
		}
		// The setup runs before m_currentIndex changes, so the Setup methods compare against the
		// previous weather through Current.
		this.SwitchTo(this.weathers[index]);
		this.m_currentIndex = index;
		// Example: index 2 with desc "Rain" gives "[2] Rain".
		this.currentWeather = string.Format("[{0}] {1}", index, this.weathers[index].desc);
		Debug.Log("Weather switch to " + this.currentWeather);
	}

	private void SwitchTo(WeatherMgr.WeatherCfg cfg)
	{
		if (cfg == null)
		{
			this.m_currentCfg = cfg;
			return;
		}
		this.SetupCloud(cfg.cloud);
		this.SetupRain(cfg.rain);
		this.SetupSnow(cfg.snow);
		this.m_currentCfg = cfg;
	}

	private void SetupCloud(WeatherLevel level)
	{
		WeatherMgr.WeatherCfg current = this.Current;
		WeatherLevel weatherLevel = ((current != null) ? current.cloud : WeatherLevel.None);
		if (weatherLevel == level)
		{
			return;
		}
		CloudMgr cloudMgr = this.GetCloudMgr();
		if (cloudMgr == null)
		{
			return;
		}
		WeatherMgr.CloudCfg cloudCfg = this.GetCloudCfg(level);
		if (cloudCfg == null)
		{
			// No config for the level stops new clouds; existing ones drift out of the valid area
			// and are destroyed.
			cloudMgr.countMax = 0;
			return;
		}
		// countInitial has effect only on a manager created in this call, since CloudMgr reads it
		// in Start.
		cloudMgr.countInitial = cloudCfg.countInitial;
		cloudMgr.countMax = cloudCfg.countMax;
		cloudMgr.generateSpeed = cloudCfg.generateSpeed;
	}

	private void SetupRain(WeatherLevel level)
	{
		WeatherMgr.WeatherCfg current = this.Current;
		WeatherLevel weatherLevel = ((current != null) ? current.rain : WeatherLevel.None);
		if (weatherLevel == level)
		{
			return;
		}
		RainMgr rainMgr = this.GetRainMgr();
		if (rainMgr == null)
		{
			return;
		}
		// RainMgr replaces its effect instance when the level differs.
		rainMgr.Level = level;
	}

	private void SetupSnow(WeatherLevel level)
	{
	}
}
