/*
 * Draws an HP bar from three layered progress bars: current HP, current plus extra (extend) HP,
 * and a trailing previous bar that eases down after a large loss. SetHP updates every bar against
 * max plus extend and starts the reduction tween through iTween. That tween's callbacks,
 * OnUpdateHPReduceEffect and OnFinishHPReduceEffect, drive the previous bar. SetHP also rebuilds
 * the tick meters whenever the combined maximum changes, and relies on Awake having cached the
 * meter width and disabled the foreground tweener.
 */
using System;
using UnityEngine;

using AnimationCallback = System.Action;

public class UIHPBar : MonoBehaviour
{
	/// <summary>
	/// For this many seconds after a reduction tween starts, later small changes leave the previous
	/// bar alone, even if the completion callback never arrives.
	/// </summary>
	private const float ANIMATION_TIMEOUT = 2f;
	
	[Serializable]
	public class MeterConfig
	{
		public string name;
		public UISprite sprite;
		public UIHPBarMeterMarkerConfig markerCfg;
	}
	
	[Tooltip("Reduction effect will trigger only if rate of reduced HP is >= this value.")]
	public float reductionEffectThreshold = 0.1f;
	[Tooltip("Duration of reduction effect in seconds.")]
	public float reductionEffectDuration = 1.0f;
	[Tooltip("Start delay of reduction effect in seconds.")]
	public float reductionEffectDelay = 0.2f;
	[Tooltip("Ease type of reduction effect.")]
	public iTween.EaseType reductionEffectEaseType = iTween.EaseType.easeInOutCubic;

	public UIProgressBar progressBarCurrent;
	public UIProgressBar progressBarExtend;
	public UIProgressBar progressBarPrevious;

	public MeterConfig[] meters;
	public UIHPBarMeterSpriteConfig spriteCfg;

	/// <summary>
	/// Starting at -1 lets the first SetHP call pass the no-change check.
	/// </summary>
	private int m_current = -1;
	private int m_max = 1;
	private int m_extend = -1;
	private float m_animationExpireTime;
	private int m_meterWidth;
	private UITweener m_tweener;
	
	void Awake()
	{
		if (progressBarCurrent != null)
		{
			m_meterWidth = progressBarCurrent.foregroundWidget.width;
			m_tweener = progressBarCurrent.foregroundWidget.GetComponent<UITweener>();
			if (m_tweener != null)
			{
				m_tweener.enabled = false;
			}
		}
	}
	
	// return true when HP changed
	public bool SetHP(int current, int max, int extend = 0, bool playAnimation = true)
	{
		if (m_current == current && m_max == max && m_extend == extend)
			return false;
		
		int sumupMax = max + extend;
		int prevSumupMax = m_max + m_extend;
		// Ratios use max plus extend as the whole: current 50, max 80 and extend 20 give 0.5 for
		// the current bar and 0.7 for the extend bar.
		float ratioCurrent = (float)current / sumupMax;
		
		// always update "current"
		if (progressBarCurrent != null)
		{
			progressBarCurrent.value = ratioCurrent;
			// The highlight tween replays only on an increase, and only when it is not already
			// running.
			if (current > m_current)
			{
				if (m_tweener != null && !m_tweener.enabled)
				{
					m_tweener.ResetToBeginning();
					m_tweener.PlayForward();	
				}
			}
		}
		
		// always update "extend"
		float ratioExtend = (float)(current + extend) / sumupMax;
		if (progressBarExtend != null)
		{
			SetExtendBarVisible(extend > 0);
			progressBarExtend.value = ratioExtend;
		}
		
		// update "previous" with reduction effect
		if (progressBarPrevious != null)
		{
			// Compares fractions of max alone, not max plus extend: going from 100/100 to 85/100
			// is a 0.15 drop, which passes the default 0.1 threshold.
			if (playAnimation && (m_current / (float)m_max) - (current / (float)max) >= reductionEffectThreshold)
			{
				SetPreviousBarVisible(true);
				iTween.StopByName(gameObject, "HPReduce");
				iTween.ValueTo(gameObject,
					iTween.Hash(
						"name", "HPReduce", 
						"from", progressBarPrevious.value, 
						"to", ratioExtend,
						"time", reductionEffectDuration, 
						"delay", reductionEffectDelay, 
						"easetype", reductionEffectEaseType, 
						"onupdate", "OnUpdateHPReduceEffect", 
						"oncomplete", "OnFinishHPReduceEffect"));
				m_animationExpireTime = Time.time + ANIMATION_TIMEOUT;
			}
			else
			{
				// Once the timeout has passed, the expiry is cleared so the previous bar snaps to
				// the new value below.
				if (m_animationExpireTime > 0f && m_animationExpireTime < Time.time)
				{
					m_animationExpireTime = 0f;
				}
				
				// While a tween is still live, small changes leave the previous bar to the tween.
				if (m_animationExpireTime == 0f)
				{
					SetPreviousBarVisible(false);
					progressBarPrevious.value = ratioExtend;
				}
			}
		}
		
		// update "meter"
		if (prevSumupMax != sumupMax)
		{
			UpdateMeters(sumupMax);
		}
		
		m_current = current;
		m_max = max;
		m_extend = extend;
		return true;
	}
	
	public void OnUpdateHPReduceEffect(float scale)
	{
		if (progressBarPrevious != null)
		{
			progressBarPrevious.value = scale;
		}
	}

	public void OnFinishHPReduceEffect()
	{
		if (progressBarPrevious != null && progressBarExtend != null)
		{
			// The extend bar holds the latest SetHP ratio, so the trailing bar ends in line with
			// it even if HP changed during the tween.
			progressBarPrevious.value = progressBarExtend.value;
			SetPreviousBarVisible(false);
		}
		m_animationExpireTime = 0f;
	}
	
	private void SetExtendBarVisible(bool visible)
	{
		if (progressBarExtend == null || progressBarExtend.foregroundWidget == null || progressBarExtend.foregroundWidget.gameObject.activeSelf == visible)
			return;
		
		progressBarExtend.foregroundWidget.gameObject.SetActive(visible);
	}

	private void SetPreviousBarVisible(bool visible)
	{
		if (progressBarPrevious == null || progressBarPrevious.foregroundWidget == null || progressBarPrevious.foregroundWidget.gameObject.activeSelf == visible)
			return;
		
		progressBarPrevious.foregroundWidget.gameObject.SetActive(visible);
	}

	private void UpdateMeters(int max)
	{
		foreach (MeterConfig meter in meters)
		{
			UpdateMeter(meter, max);
		}
	}

	private void UpdateMeter(MeterConfig meter, int max)
	{
		if (meter.sprite == null || meter.markerCfg == null || spriteCfg == null)
			return;
		
		UISprite sprite = meter.sprite;

		// find proper marker config
		UIHPBarMeterMarkerConfig.MarkerConfig markerCfg = null;
		// Takes the first rule whose maxHP covers the total or is 0 or less; if none matches, the
		// last rule is used.
		for (int i = 0; i < meter.markerCfg.markers.Length; i++)
		{
			markerCfg = meter.markerCfg.markers[i];
			if (markerCfg.maxHP <= 0 || markerCfg.maxHP >= max)
				break;
		}
		if (markerCfg == null)
			return;
		
		if (markerCfg.unitHP <= 0f)
		{
			// hide this meter
			if (sprite.gameObject.activeSelf)
				sprite.gameObject.SetActive(false);
		}
		else
		{
			if (!sprite.gameObject.activeSelf)
				sprite.gameObject.SetActive(true);

			// Total 5000 and unitHP 1000 give 5 markers; with spriteSize 20 the natural width is
			// 100, and a meter width of 200 gives a scale of 2.
			float markerNumber = max / markerCfg.unitHP;
			float defaultSpriteSize = markerNumber * spriteCfg.spriteSize;
			float spriteScale = m_meterWidth / defaultSpriteSize;
			
			float spriteSizeMultiplier;
			sprite.spriteName = GetProperMeterSprite(markerNumber, meter.markerCfg.screenPixelMin, out spriteSizeMultiplier);

			// The width grows by the multiplier and the x scale shrinks by the same factor, so the
			// drawn width stays the meter width.
			sprite.width = Mathf.RoundToInt(defaultSpriteSize * spriteSizeMultiplier);
			sprite.transform.localScale = new Vector3(spriteScale / spriteSizeMultiplier, 1f, 1f);
		}
	}

	// find sprite with proper size
	private string GetProperMeterSprite(float spriteNumber, float markerScreenPixelMin, out float spriteSizeMultiplier)
	{
		if (spriteCfg == null || spriteCfg.sprites.Length == 0)
		{
			spriteSizeMultiplier = 1f;
			return null;
		}

		// Width of one marker period in widget units, converted to screen pixels through
		// UIUtility.ScreenPixelScale.
		float meterSpriteWidthWorld = m_meterWidth / spriteNumber;
		float meterSpriteWidthScreen = meterSpriteWidthWorld / UIUtility.ScreenPixelScale;
		
		for (int i = 0; i < spriteCfg.sprites.Length; i++)
		{
			// Picks the first sprite whose drawn marker is at least markerScreenPixelMin pixels
			// wide; if none is, the last sprite is used.
			float markerScreenPixel = meterSpriteWidthScreen * spriteCfg.sprites[i].markerSize / (spriteCfg.spriteSize * spriteCfg.sprites[i].spriteSizeMultiplier);
			if (markerScreenPixel >= markerScreenPixelMin)
			{
				spriteSizeMultiplier = spriteCfg.sprites[i].spriteSizeMultiplier;
				return spriteCfg.sprites[i].sprite;
			}
		}
		
		int lastSpriteIndex = spriteCfg.sprites.Length - 1;
		spriteSizeMultiplier = spriteCfg.sprites[lastSpriteIndex].spriteSizeMultiplier;
		return spriteCfg.sprites[lastSpriteIndex].sprite;
	}
}
