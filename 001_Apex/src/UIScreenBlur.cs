/*
 * Shares a single screen-blur state among all enabled UIScreenBlur components through static
 * fields. Each enable or disable changes a reference count and calls CheckForVisibility, which
 * turns the blur on while the count is positive and Enabled is true. Turning it on renders the
 * main camera into a half-resolution render texture shown by the common blur panel, enables the
 * camera's Blur effect, disables its ScreenOverlay and hides the HUD root; turning it off reverses
 * these steps. CheckForInit runs once, from Init or Fini, to read the configuration and create the
 * texture.
 */
using System;
using UnityEngine;

public class UIScreenBlur : MonoBehaviour
{
	private const float RENDER_TEXTURE_SCALE = 0.5f;

	private static bool s_init;

	private static int s_refCount;

	private static bool s_qualityEnabled = true;

	private static bool s_featureEnabled = true;

	private static bool s_visible;

	private static Camera s_currentCamera;

	private static UIPanelScreenBlur s_blurPanel;

	private static RenderTexture s_renderTexture;

	public static bool Enabled
	{
		get
		{
			return UIScreenBlur.s_qualityEnabled;
		}
		set
		{
			// Setting the same value does nothing; a change checks visibility again at once.
			if (UIScreenBlur.s_qualityEnabled == value)
			{
				return;
			}
			UIScreenBlur.s_qualityEnabled = value;
			UIScreenBlur.CheckForVisibility();
		}
	}

	private static void CheckForInit()
	{
		if (UIScreenBlur.s_init)
		{
			return;
		}
		UIScreenBlur.s_init = true;
		UIScreenBlur.s_featureEnabled = GameCore.Configuration.GetBool("ScreenBlurEnabled", true);
		RenderTextureFormat targetFormat = RenderTextureFormat.Default;
		// If no usable render texture format is found, the feature stays off for the rest of the
		// run, because s_init is already true.
		if (!DeviceProbe.GetProperRenderTextureFormat(ref targetFormat, false))
		{
			UIScreenBlur.s_featureEnabled = false;
			return;
		}
		GameUICommon common = GameUI.Common;
		if (common != null && common.screenBlur != null && common.screenBlur.texture != null)
		{
			UIScreenBlur.s_blurPanel = common.screenBlur;
			if (UIScreenBlur.s_renderTexture == null)
			{
				// Half the screen size with a 16-bit depth buffer; a 1920x1080 screen gives
				// 960x540. The texture is created once and then kept.
				UIScreenBlur.s_renderTexture = new RenderTexture(Mathf.RoundToInt(Screen.width * UIScreenBlur.RENDER_TEXTURE_SCALE), Mathf.RoundToInt(Screen.height * UIScreenBlur.RENDER_TEXTURE_SCALE), 16, targetFormat);
				UIScreenBlur.s_renderTexture.name = "ScreenBlur";
				Debug.Log("ScreenBlur use RenderTextureFormat: " + targetFormat);
			}
			common.screenBlur.texture.mainTexture = UIScreenBlur.s_renderTexture;
		}
	}

	public static void Init(GameObject obj)
	{
		UIScreenBlur.CheckForInit();
		UIScreenBlur blur = obj.GetComponent<UIScreenBlur>();
		if (blur != null)
		{
			return;
		}
		obj.AddComponent<UIScreenBlur>();
	}

	public static void Fini(GameObject obj)
	{
		UIScreenBlur.CheckForInit();
		UIScreenBlur blur = obj.GetComponent<UIScreenBlur>();
		if (blur == null)
		{
			return;
		}
		// DestroyImmediate runs OnDisable at once, so the reference count drops before Fini
		// returns.
		UnityEngine.Object.DestroyImmediate(blur);
	}

	private void OnEnable()
	{
		UIScreenBlur.s_refCount++;
		UIScreenBlur.CheckForVisibility();
	}

	private void OnDisable()
	{
		UIScreenBlur.s_refCount--;
		UIScreenBlur.CheckForVisibility();
	}

	private static void CheckForVisibility()
	{
		if (!UIScreenBlur.s_featureEnabled || UIScreenBlur.s_blurPanel == null)
		{
			return;
		}
		Camera mainCamera = Camera.main;
		bool blurOn = UIScreenBlur.s_refCount > 0 && UIScreenBlur.s_qualityEnabled;
		// Returns early when the wanted state already holds and the main camera has not changed; a
		// null camera on either side counts as no change.
		if (UIScreenBlur.s_visible == blurOn && (UIScreenBlur.s_currentCamera == null || mainCamera == null || UIScreenBlur.s_currentCamera == mainCamera))
		{
			return;
		}
		// The previous camera always goes back to normal rendering before the current main camera
		// is set up.
		if (UIScreenBlur.s_currentCamera != null)
		{
			UIScreenBlur.SetupCamera(UIScreenBlur.s_currentCamera, false);
			UIScreenBlur.s_currentCamera = null;
		}
		mainCamera = Camera.main;
		if (mainCamera == null)
		{
			return;
		}
		UIScreenBlur.SetupCamera(mainCamera, blurOn);
		NGUITools.SetActive(UIScreenBlur.s_blurPanel.gameObject, blurOn);
		if (HUDRoot.go != null)
		{
			HUDRoot.go.SetActive(!blurOn);
		}
		if (blurOn)
		{
			UIScreenBlur.s_blurPanel.ScheduleDetachCamera();
		}
		UIScreenBlur.s_currentCamera = mainCamera;
		UIScreenBlur.s_visible = blurOn;
	}

	private static void SetupCamera(Camera camera, bool blurOn)
	{
		if (camera == null)
		{
			return;
		}
		UnityStandardAssets.ImageEffects.Blur blur = camera.GetComponent<UnityStandardAssets.ImageEffects.Blur>();
		if (blur != null)
		{
			// Every setup forces the Blur effect to one iteration with zero spread.
			blur.iterations = 1;
			blur.blurSpread = 0f;
			blur.enabled = blurOn;
		}
		UnityStandardAssets.ImageEffects.ScreenOverlay overlay = camera.GetComponent<UnityStandardAssets.ImageEffects.ScreenOverlay>();
		if (overlay != null)
		{
			overlay.enabled = !blurOn;
		}
		if (blurOn)
		{
			camera.targetTexture = UIScreenBlur.s_renderTexture;
			camera.enabled = true;
		}
		else
		{
			camera.targetTexture = null;
			camera.enabled = true;
		}
	}

	/// <summary>
	/// Stops the current camera and clears its target texture, but leaves s_visible and the
	/// reference count unchanged.
	/// </summary>
	public static void DisableCamera()
	{
		if (UIScreenBlur.s_currentCamera == null)
		{
			return;
		}
		UIScreenBlur.s_currentCamera.targetTexture = null;
		UIScreenBlur.s_currentCamera.enabled = false;
	}
}
