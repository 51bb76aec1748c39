/*
 * Plays a one-shot pulse on a grid item after a delay: it shows the item's effect and fill
 * children and drives an iTween value from 0 to 1. Each update from that value applies the alpha
 * and scale curves, and the component removes itself on completion. OnDestroy hides the effect
 * sprite and resets the scale, so the item is restored even when the component is removed early.
 */
using UnityEngine;

public class UIEnergyGridFillEffect : MonoBehaviour 
{
	public float duration = 0.1f;
	public float delay;
	public AnimationCurve scaleCurve;
	public AnimationCurve alphaCurve;
	
	private float m_beginTime;
	private UISprite m_effectSprite;

	void Start()
	{
		m_beginTime = Time.time + delay;
		Transform effectItem = transform.Find("effect");
		if (effectItem != null)
		{
			m_effectSprite = effectItem.GetComponent<UISprite>();
		}
		if (m_effectSprite == null)
		{
			enabled = false;
			Destroy(this);
		}
	}
	
	void Update()
	{
		if (m_beginTime > Time.time)
			return;
		// Pushes the start time out of reach so the effect triggers only once.
		m_beginTime = float.MaxValue;
		TriggerEffect();
	}

	void OnDestroy()
	{
		if (m_effectSprite != null)
		{
			NGUITools.SetActive(m_effectSprite.gameObject, false);
			m_effectSprite = null;
		}
		transform.localScale = Vector3.one;
	}

	private void TriggerEffect()
	{
		NGUITools.SetActive(m_effectSprite.gameObject, true);
		m_effectSprite.alpha = 0f;
		NGUITools.SetActive(transform.FindChild("energy_fill").gameObject, true);
		iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", 1, "time", duration, "onupdate", "OnEffectUpdate", "oncomplete", "OnEffectComplete"));
	}

	private void OnEffectUpdate(float val)
	{
		if (alphaCurve != null && m_effectSprite != null)
		{
			float alpha = alphaCurve.Evaluate(val);
			m_effectSprite.alpha = alpha;
		}
		if (scaleCurve != null)
		{
			float scale = scaleCurve.Evaluate(val);
			transform.localScale = Vector3.one * scale;
		}
	}
	
	private void OnEffectComplete()
	{		
		Destroy(this);
	}
}
