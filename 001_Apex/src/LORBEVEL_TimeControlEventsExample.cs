/*
 * Swaps the banner's material to match the group's time state. Start subscribes four handlers to
 * the assigned group controller, and each handler ignores its payload and assigns the matching
 * material.
 */
using UnityEngine;

public class LORBEVEL_TimeControlEventsExample : MonoBehaviour 
{

	#region Variables
	
	[SerializeField] LORBEVEL_TimeGroupController			TimeGroupController							= null;

	[SerializeField] Material							matFullSpeed								= null;
	[SerializeField] Material							matSlowSpeed								= null;
	[SerializeField] Material							matFastSpeed								= null;
	[SerializeField] Material							matPaused									= null;

	[SerializeField] MeshRenderer						BannerPlane									= null;
	
	#endregion
	
	#region Unity Callbacks

	void Start ()
	{		
		// With no controller assigned, nothing is subscribed, so the banner keeps whatever
		// material it started with.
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

	void OnGroupPause (LORBEVEL_InternalTimedClass lorbevelTimedClass)
	{
		// BannerPlane must be assigned before any group event fires.
		BannerPlane.material	= matPaused;
	}

	void OnGroupSlowDown (LORBEVEL_InternalTimedClass lorbevelTimedClass)
	{
		BannerPlane.material	= matSlowSpeed;
	}

	void OnGroupSpeedUp (LORBEVEL_InternalTimedClass lorbevelTimedClass)
	{
		BannerPlane.material	= matFastSpeed;
	}

	void OnGroupResume (LORBEVEL_InternalTimedClass lorbevelTimedClass) 
	{
		BannerPlane.material	= matFullSpeed;
	}
	
	#endregion
}
