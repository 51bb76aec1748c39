/*
 * Chooses a per-device value by physical screen size. PlatformBase holds a default value plus two
 * parallel arrays, size ranges and their values. Value resolves lazily on first read, takes the
 * first range containing ResolutionSelector.DeviceSizeInch, and caches that range's value, or the
 * default, until Refresh.
 */
using UnityEngine;

[System.Serializable]
public class PlatformResolutionRange {
	public float left,right;
	
	public bool InRange(float v){
		// The product is negative only when v lies strictly between the two bounds, in either
		// order. For example, left 7, right 4 and v 5 give 2 * -1 = -2, which is in range. Either
		// bound itself is out of range.
		return (left - v) * (right - v) < 0 ;
	}
}

[System.Serializable]
public class PlatformBase<T>{
	[SerializeField]
	T defaultValue;

	[SerializeField]
	PlatformResolutionRange[] platformConfigs;

	[SerializeField]
	T[] platformConfigsValues;

	bool m_isInited = false;

	T m_platformValue;

	public T Value{
		get{
			Resolve();
			return m_platformValue;
		}
	}

	public void ConfigPlatform(params PlatformResolutionRange[] platforms)
	{
		platformConfigs = platforms;
	}

	public void ConfigValues(T value_default,params T[] values)
	{
		defaultValue = value_default;
		platformConfigsValues = values;
	}

	public void Refresh(){
		Resolve(true);
	}

	void Resolve(bool force = false){
		if (m_isInited && !force) {
			return;
		}
		bool bFindOne = false;
		/**
		 * check platform and set value
		 */
		if(platformConfigsValues.Length == platformConfigs.Length)
		{
			float inch = ResolutionSelector.DeviceSizeInch;
			for (int i = 0; i < platformConfigs.Length; i++) {
				if(platformConfigs[i].InRange(inch)){
					bFindOne = true;
					m_platformValue = platformConfigsValues[i];
					break;
				}
			}
		}
		if (!bFindOne) {
			m_platformValue = defaultValue;
		}
		m_isInited =  true;
	}
}

[System.Serializable]
public class PlatformFloat : PlatformBase<float>{

}
