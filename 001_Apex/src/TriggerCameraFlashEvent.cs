/*
 * Sequencer event that, only in play mode, makes the assigned CameraEffect flash using the
 * intensity, fadein, lasting and fadeout values. If no camera is set, it does nothing.
 */
using UnityEngine;
using WellFired;

[USequencerFriendlyName("Camera Flash")]
[USequencerEvent("Calritor/Camera Flash")]
[USequencerEventHideDuration]
public class TriggerCameraFlashEvent : USEventBase
{
	public CameraEffect camera;

	public float intensity = 0.75f;

	public float fadein = 0.1f;

	public float lasting = 0.1f;

	public float fadeout = 0.1f;

	public override void FireEvent()
	{
		if (!Application.isPlaying)
		{
			return;
		}
		if (camera != null)
		{
			camera.Flash(intensity, fadein, lasting, fadeout);
		}
	}

	public override void ProcessEvent(float deltaTime)
	{
	}
}
