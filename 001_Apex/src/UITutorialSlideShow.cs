/*
 * Plays slides in order, fading in each slide's "label" child and keeping the slide up for its
 * duration. Update advances on time, and a full-screen tap mask advances early. After the last
 * slide it can fade the screen to black, wait fadeOutPause, and fade back. It then destroys itself
 * and calls the finish callback.
 */
using System;
using UnityEngine;

public class UITutorialSlideShow : MonoBehaviour
{
	[Serializable]
	public class Slide
	{
		public GameObject root;

		public float fadein;

		public float duration;
	}

	public float defaultFadein = 1f;

	public float defaultDuration = 5f;

	public Slide[] slides;

	/// <summary>
	/// -1 means no slide is shown yet; Next increments before showing.
	/// </summary>
	private int m_index = -1;

	/// <summary>
	/// End time of the current slide. 0 means not running, so Update and taps do nothing before
	/// Begin and after the last slide.
	/// </summary>
	private float m_nextTime;

	private Action m_finishCallback;

	private float m_fadeOutTime;

	private float m_fadeOutPause;

	public static Color SCREEN_FADE_COLOR = Color.black;

	public void Begin(float fadeOutTime, float fadeOutPause, Action finishCallback)
	{
		m_fadeOutTime = fadeOutTime;
		m_fadeOutPause = fadeOutPause;
		m_finishCallback = finishCallback;
		m_index = -1;
		m_nextTime = 0f;
		Next();
	}

	private void Awake()
	{
		foreach (Slide slide in slides)
		{
			if (slide.root != null)
			{
				NGUITools.SetActive(slide.root, false);
			}
		}
		// The tap mask is installed here and released in OnDestroy, so it covers the screen for
		// the object's whole lifetime.
		GameUI.FullScreenOpMask(HandleOnTap);
	}

	private void OnDestroy()
	{
		GameUI.DisableOpMask();
	}

	private void Update()
	{
		if (m_nextTime > 0f && m_nextTime <= Now)
		{
			Next();
		}
	}

	private void Next()
	{
		// The last slide is not hidden when advancing past it, so it stays visible through the
		// fade-out until destruction.
		if (m_index >= 0 && m_index < slides.Length - 1)
		{
			Slide slide = slides[m_index];
			if (slide.root != null)
			{
				NGUITools.SetActive(slide.root, false);
			}
		}
		m_index++;
		if (m_index >= slides.Length)
		{
			OnSlidesFinish();
			return;
		}
		Slide nextSlide = slides[m_index];
		if (nextSlide.root != null)
		{
			NGUITools.SetActive(nextSlide.root, true);
			Transform labelTransform = nextSlide.root.transform.FindChild("label");
			if (labelTransform != null)
			{
				UILabel label = labelTransform.GetComponent<UILabel>();
				if (label != null)
				{
					label.alpha = 0f;
					// Non-positive per-slide values fall back to the defaults. For example, a
					// duration of 0 keeps the slide up for defaultDuration, 5 seconds unless
					// changed.
					float fadein = ((!(nextSlide.fadein > 0f)) ? defaultFadein : nextSlide.fadein);
					TweenAlpha.Begin(labelTransform.gameObject, fadein, 1f);
				}
			}
		}
		float duration = ((!(nextSlide.duration > 0f)) ? defaultDuration : nextSlide.duration);
		m_nextTime = Now + duration;
	}

	private float Now
	{
		get
		{
			return Time.time;
		}
	}

	private void HandleOnTap()
	{
		if (m_nextTime > 0f)
		{
			Next();
		}
	}

	private void OnSlidesFinish()
	{
		m_nextTime = 0f;
		// Without a positive fade-out time, or when ScreenFadeIn returns false, RealFinish is
		// deferred through Invoke instead of waiting on a fade.
		if (!(m_fadeOutTime > 0f) || !GameUI.ScreenFadeIn(m_fadeOutTime, SCREEN_FADE_COLOR, OnScreenFadeInBlackFinished))
		{
			Invoke("RealFinish", 0f);
		}
	}

	private void OnScreenFadeInBlackFinished()
	{
		Invoke("InvokedFadeOutPause", m_fadeOutPause);
	}

	private void InvokedFadeOutPause()
	{
		if (m_fadeOutTime > 0f)
		{
			GameUI.ScreenFadeOut(m_fadeOutTime, null);
		}
		RealFinish();
	}

	private void RealFinish()
	{
		// DestroyImmediate runs OnDestroy at once, so the tap mask is released before the callback
		// runs.
		UnityEngine.Object.DestroyImmediate(base.gameObject);
		if (m_finishCallback != null)
		{
			m_finishCallback();
		}
	}
}
