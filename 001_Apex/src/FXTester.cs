/*
 * Cycles forever through the effect names in fxs, using Invoke timers. After an initial idle
 * delay, each effect plays for interval seconds, is stopped, and is followed by another idle gap.
 */
using UnityEngine;

public class FXTester : MonoBehaviour, IDisableObfuscation {
	
	public string[] fxs;
	/// <summary>
	/// An id of 0 means no effect is currently playing.
	/// </summary>
	int m_fxID;
	public float interval = 5f;
	public float idle = 2f;
	int m_index = -1;
	
	void Start () {
		Invoke("Next", idle);
	}
	
	void Next()
	{
		if (fxs.Length == 0) return;
		m_index++;
		// Wraps to the first name. For example, with three names the index runs 0, 1, 2, 0.
		if (m_index >= fxs.Length) m_index = 0;
		
		var fx = FXMgr.PlayFX(fxs[m_index], gameObject.transform);
		if (fx != null) m_fxID = fx.Id;
		
		Invoke("StopCurrent", interval);
	}
	
	void StopCurrent()
	{
		DestroyFX();
		Invoke("Next", idle);
	}
	
	void OnDestroy()
	{
		// Stops any effect still playing when the tester is destroyed.
		DestroyFX();
	}
	
	void DestroyFX()
	{
		if (m_fxID != 0)
		{
			FXMgr.StopFX(m_fxID);
			m_fxID = 0;
		}
	}

}
