/*
 * Drives two camera effects on this GameObject: an iTween position shake, and a flash that tweens
 * a ScreenOverlay's intensity from zero to a peak, holds it, then tweens back to zero. The flash
 * chains by callback name: fade-in completion schedules the fade-out, and every tween step writes
 * through OnUpdateFlash.
 */
using UnityEngine;
using System.Linq.Expressions;
using UnityStandardAssets.ImageEffects;

public class CameraEffect : MonoBehaviour, IDisableObfuscation
{
	UnityStandardAssets.ImageEffects.ScreenOverlay m_overlay;

	// for shake camera
	public Vector3 amount = new Vector3(0, 1, 0);

	/* The total time over which the shake should take place. */
	public float duration = 1;    

	// for flash camera

	// how bright is the flash.
	public float flashMaxIntensity = 0.5f;

	// how fast the camera is flashed.
	public float flashFadeinTime = 0.1f;
	public float flashLastingTime = 0.2f;
	public float flashFadeoutTime = 0.1f;

	public void Shake()
	{
		iTween.ShakePosition(this.gameObject, amount, duration);
	}

	public void Flash()
	{
		// The overlay is looked up once and cached; without a ScreenOverlay on this object the
		// flash is skipped.
		if (m_overlay == null)
        {
            ScreenOverlay overlay = this.gameObject.GetComponent<ScreenOverlay>();
            if (overlay == null)
                return;
            m_overlay = overlay;
        }

		FlashFadein();
	}

	/// <summary>
	/// Overwrites the stored settings, so later parameterless Flash calls reuse them.
	/// </summary>
	public void Flash(float intensity, float fadein, float lasting, float fadeout)
	{
		flashMaxIntensity = intensity;
		flashFadeinTime = fadein;
		flashLastingTime = lasting;
		flashFadeoutTime = fadeout;
		Flash();
	}

	private void OnUpdateFlash(float val)
	{
		if (m_overlay == null)
			return;
		m_overlay.intensity = val;
	}

	private void FlashFadein()
	{
		iTween.ValueTo(this.gameObject, iTween.Hash(
			"time", flashFadeinTime,
			"from", 0,
			"to", flashMaxIntensity,
			"onupdate", "OnUpdateFlash",
			"oncomplete", "OnFlashFadeinCompleted"
		));
	}

	private void OnFlashFadeinCompleted()
	{
		// FlashFadeout runs by name after flashLastingTime seconds, 0.2 by default.
		Invoke("FlashFadeout", flashLastingTime);
	}

	private void FlashFadeout()
	{
		iTween.ValueTo(this.gameObject, iTween.Hash(
			"time", flashFadeoutTime,
			"from", flashMaxIntensity,
			"to", 0,
			"onupdate", "OnUpdateFlash",
			"oncomplete", "OnFlashFadeoutCompleted"
		));
	}

	private void OnFlashFadeoutCompleted()
	{
		return;
	}
}
