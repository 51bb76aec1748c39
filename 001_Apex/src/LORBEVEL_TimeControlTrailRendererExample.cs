/*
 * Rescales the TrailRenderer's lifetime from its authored value on each group time event, so the
 * trail lengthens when slowed and stays put when paused.
 */
using UnityEngine;

[RequireComponent (typeof (TrailRenderer))]
public class LORBEVEL_TimeControlTrailRendererExample : MonoBehaviour 
{
	#region Variables
	
	[SerializeField] LORBEVEL_TimeGroupController			TimeGroupController						= null;

	TrailRenderer						trTrailRenderer							= null;

	float								fOriginalSpeed							= 0;
	
	#endregion
	
	#region Unity Callbacks
	
	void Awake ()
	{
		trTrailRenderer			= GetComponent<TrailRenderer>();
	}

	void Start () 
	{
		// Read in Start, after Awake cached the renderer. Every handler scales from this saved
		// value, so successive changes never compound.
		fOriginalSpeed			= trTrailRenderer.time;

		if (TimeGroupController != null)
		{
			TimeGroupController.OnGroupPause			+= OnGroupPause;
			TimeGroupController.OnGroupSlowDown			+= OnGroupSlowDown;
			TimeGroupController.OnGroupSpeedUp			+= OnGroupSpeedUp;
			TimeGroupController.OnGroupResume			+= OnGroupResume;
		}
	}

	void OnDestroy ()
	{
		if (TimeGroupController != null)
		{
			TimeGroupController.OnGroupPause			-= OnGroupPause;
			TimeGroupController.OnGroupSlowDown			-= OnGroupSlowDown;
			TimeGroupController.OnGroupSpeedUp			-= OnGroupSpeedUp;
			TimeGroupController.OnGroupResume			-= OnGroupResume;
		}
	}
	
	#endregion
	
	#region Callbacks
	
	void OnGroupPause (LORBEVEL_InternalTimedClass lorbevelTimedClass)
	{
		// The huge factor keeps trail points from fading while paused.
		trTrailRenderer.time		= fOriginalSpeed * 10000;
	}

	void OnGroupSlowDown (LORBEVEL_InternalTimedClass lorbevelTimedClass)
	{
		// A NewSpeed of 50 gives 0.5, so a 2-second trail becomes 4 seconds. Speed-up uses the
		// same formula, where 250 turns 2 seconds into 0.8.
		trTrailRenderer.time		= fOriginalSpeed / (lorbevelTimedClass.NewSpeed / 100);
	}

	void OnGroupSpeedUp (LORBEVEL_InternalTimedClass lorbevelTimedClass)
	{
		trTrailRenderer.time		= fOriginalSpeed / (lorbevelTimedClass.NewSpeed / 100);
	}

	void OnGroupResume (LORBEVEL_InternalTimedClass lorbevelTimedClass) 
	{
		trTrailRenderer.time		= fOriginalSpeed;
	}
	
	#endregion
}
