/*
 * Shows how time advances under the time-control system next to Unity's own clock. Each frame adds
 * the timed object's delta to one counter and the plain Time.deltaTime to another, and OnGUI
 * prints both with the global and Unity level-load times.
 */
using UnityEngine;

[RequireComponent(typeof(LORBEVEL_TimedGameObject))]
public class LORBEVEL_TimeControlDeltaTimeExample : MonoBehaviour 
{
	
	LORBEVEL_TimedGameObject		TimeGameObject	= null;
	
	float		fTimedCounter			= 0;

	float		fNonTimedCounter		= 0;

	void Awake ()
	{
		TimeGameObject	= GetComponent<LORBEVEL_TimedGameObject>();
	}

	void Update () 
	{
		// Summed every frame, so a paused or slowed group makes this counter lag behind the plain
		// one.
		fTimedCounter		+= TimeGameObject.TimedDeltaTime();

		fNonTimedCounter	+= Time.deltaTime;
	}

	void OnGUI ()
	{		
		// Labels stack upward from the bottom edge, 20 pixels apart.
		GUI.Label(new Rect(10, Screen.height - 40, 250, 20), "Counter (Timed): " + fTimedCounter.ToString("0.00"));

		GUI.Label(new Rect(10, Screen.height - 60, 250, 20), "Counter (Non Timed): " + fNonTimedCounter.ToString("0.00"));

		GUI.Label(new Rect(10, Screen.height - 80, 250, 20), "Time Since Startup (Global Timed): " + LORBEVEL_TimeGlobalController.GlobalTimeSinceLevelLoad.ToString("0.00"));

		GUI.Label(new Rect(10, Screen.height - 100, 250, 20), "Time Since Startup (Non Timed): " + Time.timeSinceLevelLoad.ToString("0.00"));
	}
}
