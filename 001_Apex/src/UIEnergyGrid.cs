/*
 * Shows an energy amount as a row of items, each standing for ENERGY_DIVIDER units, with a fill
 * sprite stretched between a minimum and maximum fill amount. Setting Total activates as many
 * leading items as the total needs. Setting Current clamps against the total and refreshes every
 * active item in order. Total is set first, since Current is clamped by it.
 */
using UnityEngine;

public class UIEnergyGrid : MonoBehaviour 
{
	public const float ENERGY_DIVIDER = 10f;		// every 10 energy need a new energy bar sprite	
	public const float SPRITE_FILL_AMOUNT_MIN = 0.15f;
	public const float SPRITE_FILL_AMOUNT_MAX = 0.94f;

	public Transform[] items;
	public AnimationCurve scaleCurve = AnimationCurve.Linear(0f, 1f, 1f, 1f);
	public AnimationCurve alphaCurve = AnimationCurve.Linear(0f, 0f, 1f, 0f);

	public float effectInterval = 0.075f;
	public float effectDuration = 0.3f;
	public float lastEffectDuration = 0.5f;
	
	private float m_total = -1f;	// max value
	private float m_current = -1f;	// current value

	public float Total
	{
		get
		{
			return m_total;
		}
		set
		{		
			if (m_total == value)
			{
				return;
			}
			// Capped at what the items can show: with 5 items the total never exceeds 50.
			m_total = Mathf.Clamp(value, 0f, ENERGY_DIVIDER * items.Length);
			Init();
		}
	}

	public float Current
	{
		get
		{
			return m_current;
		}
		set
		{
			value = Mathf.Clamp(value, 0f, m_total);
			if (m_current == value)
			{
				return;
			}
			UpdateCurrent(value, false);
		}
	}

	void OnDisable() 
	{
		if (!GameUI.IsVisible)
		{
			return;
		}
		CleanUp();
	}

	void Init()
	{
		for (int i = 0; i < items.Length; i ++)
		{
			// Item i is active when its range starts below the total: a total of 25 activates
			// items 0, 1 and 2 but not 3.
			bool active = i * ENERGY_DIVIDER < m_total;
			NGUITools.SetActive(items[i].gameObject, active);
		}
	}

	void UpdateCurrent(float target , bool fillEffect)
	{
		for(int i = 0; i < items.Length; i++)
		{
			Transform item = items[i];
			
			// Init only ever activates a leading run of items, so the first inactive one ends the
			// active range.
			if (!item.gameObject.activeSelf)
			{
				break;
			}
			
			if (fillEffect && target > m_current)
			{
				SetItemDirectly(item, target - i * ENERGY_DIVIDER);
			}
			else
			{
				SetItemDirectly(item, target - i * ENERGY_DIVIDER);
			}
			
		}
		m_current = target;
	}
	
	void SetItemDirectly(Transform item, float extendValue)
	{
		Transform fill = item.FindChild("energy_fill");
		if(fill == null)
		{
			return;
		}
		Transform effect = item.FindChild("effect");
		// extendValue is the energy left for this item: a current of 25 gives item 2 a value of 5
		// and item 3 a value of -5, so item 3 shows no fill.
		bool hasFill = extendValue > 0;
		if (hasFill)
		{
			NGUITools.SetActive(fill.gameObject, true);
			UISprite sprite = fill.GetComponent<UISprite>();
			if (sprite != null)
			{
				float srcAmount = sprite.fillAmount;
				// Values above ENERGY_DIVIDER are clamped by Lerp, so earlier items sit at the
				// max; a value of 5 gives 0.15 + 0.79 * 0.5 = 0.545.
				sprite.fillAmount = Mathf.Lerp(SPRITE_FILL_AMOUNT_MIN, SPRITE_FILL_AMOUNT_MAX, extendValue / ENERGY_DIVIDER);
				// The tweens play only on the refresh where an item first reaches full, not on
				// every refresh while it stays full.
				if (srcAmount < SPRITE_FILL_AMOUNT_MAX && sprite.fillAmount >= SPRITE_FILL_AMOUNT_MAX) {
					UIUtility.PlayTweener(item.gameObject, true);
					if ( effect != null) UIUtility.PlayTweener(effect.gameObject, true);
				}
			}
		}
		else
		{
			UIUtility.PlayTweener(item.gameObject, false);
			if (effect != null) UIUtility.PlayTweener(effect.gameObject, false);
			
			NGUITools.SetActive(fill.gameObject, false);
		}
	}

	void CleanUp()
	{
		for (int i = 0; i < items.Length; i++)
		{
			Transform item = items[i];
			if (item == null)
			{
				continue;
			}
		}
	}
}
