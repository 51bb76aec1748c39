/*
 * Configures the required Water component from the graphics quality level. Awake sets the
 * reflection and refraction layer masks and applies the entry matching the current level. It then
 * re-applies entries on every quality change until the object is destroyed.
 */
using System;
using UnityEngine;
using j;

[RequireComponent(typeof(Water))]
public class WaterQualityAdapter : MonoBehaviour {
	public WaterQualityEntry[] qualities;

	private Water m_water;

	[Serializable]
	public class WaterQualityEntry
	{
		public GameQualities.QualityLevel level;
		public Water.WaterMode mode;
		public int textureSize = 256;
	}

	void Awake()
	{
		m_water = GetComponent<Water>();

		Set ();
		Set (GameQualities.Level);

		GameQualities.onQualityLevelChange += Set;
	}

	void OnDestroy()
	{
		GameQualities.onQualityLevelChange -= Set;
	}

	private void Set(GameQualities.QualityLevel level)
	{
		// The first entry with a matching level wins; if none matches, mode and texture size stay
		// as they were.
		foreach( WaterQualityEntry value in qualities )
		{
			if( value.level != level )
				continue;

			m_water.m_WaterMode = value.mode;
			m_water.m_TextureSize = value.textureSize;

			break;
		}
	}

	private void Set()
	{
		int mask = LayerMask.GetMask(StringTable.Get(66702), StringTable.Get(66723));

		m_water.m_ReflectLayers.value = mask;
		m_water.m_RefractLayers.value = mask;
	}
}
