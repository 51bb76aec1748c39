/*
 * Starts a named slide-show prefab from Resources as a child of this object. It can fade to black
 * first, pause, then fade back while instancing the prefab. The fade-out settings are passed on to
 * the prefab's UITutorialSlideShow. The finish callback fires when the show ends, or when the
 * prefab fails to load or lacks that component.
 */
using System;
using UnityEngine;

public class UITutorialSlideShowMgr : MonoBehaviour
{
	public int panelDepth = 80;

	private GameObject m_current;

	private string m_slideShowName;

	private float m_fadeInTime;

	private float m_fadeInPause;

	private float m_fadeOutTime;

	private float m_fadeOutPause;

	private Action m_finishCallback;

	public void Begin(string slideShowName, float fadeInTime, float fadeInPause, float fadeOutTime, float fadeOutPause, Action finishCallback)
	{
		// Any running show is destroyed first, so only one instance exists under this object.
		Cleanup();
		m_slideShowName = slideShowName;
		m_fadeInTime = fadeInTime;
		m_fadeInPause = fadeInPause;
		m_fadeOutTime = fadeOutTime;
		m_fadeOutPause = fadeOutPause;
		m_finishCallback = finishCallback;
		// Without a positive fade-in time, or when ScreenFadeIn returns false, the show starts at
		// once.
		if (!(m_fadeInTime > 0f) || !GameUI.ScreenFadeIn(m_fadeInTime, UITutorialSlideShow.SCREEN_FADE_COLOR, OnFadeInBlackFinished))
		{
			RealBegin();
		}
	}

	public void Cleanup()
	{
		if (m_current != null)
		{
			UnityEngine.Object.DestroyImmediate(m_current);
			m_current = null;
		}
	}

	private void OnFadeInBlackFinished()
	{
		// The fade back to normal and the show start are both delayed by fadeInPause after the
		// screen is black.
		Invoke("RealBegin", m_fadeInPause);
	}

	private void RealBegin()
	{
		if (m_fadeInTime > 0f)
		{
			GameUI.ScreenFadeOut(m_fadeInTime, null);
		}
		if (!_Begin())
		{
			// A failed start still reports finish, deferred through Invoke, so the caller is not
			// left waiting.
			Invoke("OnSlideShowFinished", 0f);
		}
	}

	private bool _Begin()
	{
		GameObject prefab = Resources.Load<GameObject>(m_slideShowName);
		if (prefab == null)
		{
			return false;
		}
		GameObject instance = NGUITools.AddChild(base.gameObject, prefab);
		UITutorialSlideShow slideShow = instance.GetComponent<UITutorialSlideShow>();
		if (slideShow == null)
		{
			UnityEngine.Object.DestroyImmediate(instance);
			return false;
		}
		// A panelDepth of 0 keeps the prefab's own panel depth.
		if (panelDepth != 0)
		{
			UIPanel panel = instance.GetComponent<UIPanel>();
			if (panel != null)
			{
				panel.depth = panelDepth;
			}
		}
		slideShow.Begin(m_fadeOutTime, m_fadeOutPause, OnSlideShowFinished);
		m_current = instance;
		return true;
	}

	private void OnSlideShowFinished()
	{
		if (m_finishCallback != null)
		{
			m_finishCallback();
		}
	}
}
