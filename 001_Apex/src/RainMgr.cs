/*
 * Holds at most one rain effect instance under this object, chosen by weather level. Setting Level
 * to a new value destroys the current instance. When rains has an entry for that level, it then
 * instantiates that entry's prefab, loaded through ResourceLoader.
 */
using UnityEngine;

public class RainMgr : MonoBehaviour
{
	public string[] rains;

	public Bounds area;

	private WeatherLevel m_currentLevel;

	private GameObject m_currentRain;

	private ResourceLoader m_rainLoader = new ResourceLoader();

	public WeatherLevel Level
	{
		get
		{
			return this.m_currentLevel;
		}
		set
		{
			if (this.m_currentLevel == value)
			{
				return;
			}
			this.CreateRain(value);
			this.m_currentLevel = value;
		}
	}

	private void CreateRain(WeatherLevel level)
	{
		if (this.m_currentRain != null)
		{
			Object.Destroy(this.m_currentRain);
			this.m_currentRain = null;
		}
		// Levels map from 1 upward: level 1 uses rains[0]. A level whose index falls outside rains
		// leaves no rain at all.
		int index = (int)(level - 1);
		if (index < 0 || index >= this.rains.Length)
		{
			return;
		}
		string name = this.rains[index];
		GameObject prefab = this.m_rainLoader.Get(name) as GameObject;
		if (prefab == null)
		{
			return;
		}
		GameObject rain = Object.Instantiate<GameObject>(prefab);
		rain.transform.parent = base.transform;
		this.m_currentRain = rain;
	}
}
