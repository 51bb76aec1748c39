/*
 * Draws immediate-mode buttons that call the assigned controllers: a group panel for resume,
 * pause, two slow-downs and two speed-ups, and a global panel for resume and pause. Each button
 * returns true on its click event, so its call runs once per click.
 */
using UnityEngine;

public class LORBEVEL_TimeControlGUIExample : MonoBehaviour 
{
	#region Variables
	
	[SerializeField] LORBEVEL_TimeGroupController			TimeGroupController						= null;
	[SerializeField] LORBEVEL_TimeGlobalController			TimeGlobalController					= null;
	
	#endregion
	
	#region Unity Callbacks
	
	void OnGUI ()
	{	
		if (TimeGroupController == null)
			return;

		GUI.Box (new Rect (10,10,150,210), "Group Time Controls");
		
		if (GUI.Button (new Rect (20,40,130,20), "NORMAL"))
			TimeGroupController.ResumeGroupTime();
		
		if (GUI.Button (new Rect (20,70,130,20), "PAUSE"))
			TimeGroupController.PauseGroupTime();
		
		if (GUI.Button (new Rect (20,100,130,20), "SLOW DOWN 25%"))
			TimeGroupController.SlowDownGroupTime(25);
		
		if (GUI.Button (new Rect (20,130,130,20), "SLOW DOWN 50%"))
			TimeGroupController.SlowDownGroupTime(50);
		
		if (GUI.Button (new Rect (20,160,130,20), "SPEED UP 175%"))
			TimeGroupController.SpeedUpGroupTime(175);
		
		if (GUI.Button (new Rect (20,190,130,20), "SPEED UP 250%"))
			TimeGroupController.SpeedUpGroupTime(250);

		// This is reached only after the group check passes, so the global panel is never drawn
		// without a group controller, even when a global one is set.
		if (TimeGlobalController == null)
			return;

		GUI.Box (new Rect (200,10,150,90), "Global Time Controls");
		
		if (GUI.Button (new Rect (210,40,130,20), "GLOBAL RESUME"))
			TimeGlobalController.ResumeGlobalTime();
		
		if (GUI.Button (new Rect (210,70,130,20), "GLOBAL PAUSE"))
			TimeGlobalController.PauseGlobalTime();
	}
	
	#endregion
}
