/*
 * Sequencer event that, only in play mode, starts a camera path. It activates the path object and
 * its animation object if they are inactive, then calls Stop and Play on the animator.
 */
using UnityEngine;
using WellFired;

[USequencerFriendlyName("Camera Path")]
[USequencerEvent("Calritor/Camera Path")]
[USequencerEventHideDuration]
public class TriggerCameraPathEvent : USEventBase
{
	public CameraPathAnimator cameraPath;

	/// <summary>
	/// Prefers the assigned animator and falls back to one on the event's affected object. With
	/// neither, FireEvent does nothing.
	/// </summary>
	private CameraPathAnimator CameraPath
	{
		get
		{
			if (cameraPath != null)
			{
				return cameraPath;
			}
			return base.AffectedObject.GetComponent<CameraPathAnimator>();
		}
	}

	public override void FireEvent()
	{
		if (!Application.isPlaying)
		{
			return;
		}
		CameraPathAnimator cameraPath = CameraPath;
		if (!(cameraPath != null))
		{
			return;
		}
		if (!cameraPath.gameObject.activeSelf)
		{
			cameraPath.gameObject.SetActive(true);
		}
		if (cameraPath.animationObject != null && !cameraPath.animationObject.gameObject.activeSelf)
		{
			cameraPath.animationObject.gameObject.SetActive(true);
		}
		cameraPath.Stop();
		cameraPath.Play();
	}

	public override void ProcessEvent(float deltaTime)
	{
	}
}
