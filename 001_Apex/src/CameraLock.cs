/*
 * Each frame, re-enables the assigned camera if something has disabled it and puts back the layer
 * this object had at Awake, logging both corrections.
 */
using UnityEngine;

public class CameraLock : MonoBehaviour {
	
	// Public
	
	public Camera myCamera;
	
	// Private
	
	int m_originalLayer;	// Set within Awake()
	
	void Awake(){
		m_originalLayer = gameObject.layer;
	}
	
	// Check if the camera is still valid and conditions remain correct.
	
	void Update(){
		if (myCamera != null){
			if (!myCamera.enabled){
				Debug.Log("Camera was disabled: Activated to enforce condition");
				myCamera.enabled = true;
			}
		}
		if (gameObject.layer != m_originalLayer){
			int originalLayer = gameObject.layer;
			// The layer captured in Awake is the only accepted one, so any later change is
			// reverted on the next frame.
			NGUITools.SetLayer(gameObject, m_originalLayer);
			Debug.LogError("Layer was changed to ( " +
			               LayerMask.LayerToName(originalLayer) + " ) for ( " +
			               gameObject.name + " ) which was deemed as invalid. It has been replaced back to ( "
			               + LayerMask.LayerToName(m_originalLayer) + " )");
		}
	}
}
