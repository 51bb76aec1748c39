using UnityEngine;

public class UICombatCameraAuto : MonoBehaviour
{
	public UICombatCameraAuto(){}

	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{
		// Returns when there is no camera controller; otherwise the frame does nothing.
		if (CombatCameraControl.Instance == null) 
			return;
	}
}
