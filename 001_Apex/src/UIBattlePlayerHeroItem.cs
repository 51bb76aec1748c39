/*
 * Shows one hero slot in the battle UI and turns taps and long presses on it into messages sent up
 * the hierarchy. SetInfo fills the frame, level, stars and HP bar, while SetStatus, SetHighLight
 * and SetDeployEffects toggle overlays on the same slot. A click sends a reserve click or a
 * selected click, chosen by m_isReserve. A press held for half a second sends OnHeroSelected with
 * this item and sets m_inPress, which swallows the click that follows the release until EndPress
 * clears it. Press handling exists only after InitPress, and SetClickable and SetPressable gate
 * the two paths.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIBattlePlayerHeroItem : UIBattleHeroItem
{
	public StarRating stars;
	public Transform selectedObj;
	public Transform invalidObj;
	public Transform emptyObj;
	public Transform deadObj;
	public Transform hightLight;

	public UILabel labelLevel;

	public string heroID;
	public UIBattleHeroInfo heroInfo;

	public UIProgressBar hpBar;
	public UISprite fillView;
	public Color enemyHPColor;
	public Color friendHPColor;
	UIButton m_btn;
	bool m_isReserve;
	bool m_clickable;
	bool m_pressable;
	bool m_inPress;
	UIDeployAbilityEffectBar m_effectBar;

	void Start()
	{
		InitBtn();
	}

	void InitBtn()
	{
		// Both Start and SetInfo call this, and SetInfo can run before Start; the null check keeps
		// the click handler from being added twice.
		if (m_btn == null)
		{
			m_btn = this.GetComponent<UIButton>();
			if (m_btn != null)
			{
				EventDelegate.Add(m_btn.onClick, OnBtnClick);
			}
		}
	}

	void OnBtnClick()
	{
		// A long press has just fired, so the click raised by the same release is ignored.
		if (m_inPress)
			return;

		if (m_pressable)
		{
			// A release before the half second is up cancels the pending long press, so a short
			// tap counts only as a click.
			if (this.IsInvoking("SendHeroItemSelected"))
			{
				this.CancelInvoke("SendHeroItemSelected");
			}
		}

		if (m_clickable)
		{
			if (m_isReserve)
			{
				SendMessageUpwards("OnHeroReserveClicked", heroID, SendMessageOptions.DontRequireReceiver);
			}
			else
			{
				SendMessageUpwards("OnHeroSelectedClicked", heroID, SendMessageOptions.DontRequireReceiver);
			}
		}
	}

	public void InitPress()
	{
		UIEventTrigger trigger = NGUITools.AddMissingComponent<UIEventTrigger>(this.gameObject);
		EventDelegate.Add(trigger.onPress, OnPress);
		EventDelegate.Add(trigger.onRelease, OnRelease);

		// Dragging onto the item starts a press, and dragging off it or ending the drag counts as
		// a release.
		EventDelegate.Add(trigger.onDragOver, OnPress);
		EventDelegate.Add(trigger.onDragOut, OnRelease);
		EventDelegate.Add(trigger.onDragEnd, OnRelease);
	}

	void OnPress()
	{
		if (m_pressable)
		{
			// This does not re-arm the timer while a long press is still being handled.
			if (!m_inPress)
				this.Invoke("SendHeroItemSelected", 0.5f);
		}
	}

	void OnRelease()
	{
		if (this.IsInvoking("SendHeroItemSelected"))
		{
			this.CancelInvoke("SendHeroItemSelected");
		}
		// The pending timer is cancelled even when pressing is off, so a timer left over from an
		// earlier pressable state cannot fire.
		if (!m_pressable)
			return;

		SendMessageUpwards("OnHeroPressRelease", null, SendMessageOptions.DontRequireReceiver);
		// Clearing the flag is deferred instead of immediate, so a click handled right after this
		// release still sees m_inPress set and is dropped.
		this.Invoke("EndPress", 0);
	}

	void EndPress()
	{
		m_inPress = false;
	}

	void SendHeroItemSelected()
	{
		m_inPress = true;
		SendMessageUpwards("OnHeroSelected", this, SendMessageOptions.DontRequireReceiver);
	}

	public override void SetInfo(UIBattleHeroInfo hero)
	{
		InitBtn();

		base.SetInfo(hero);

		// A null hero makes the slot unclickable and hides the HP bar, but heroID and heroInfo
		// keep their previous values.
		if(hero == null)
		{
			m_clickable = false;
			if(hpBar != null)
			{
				NGUITools.SetActive(hpBar.gameObject, false);
			}
			return;
		}

		if(m_btn != null)
			m_btn.normalSprite = UIUtility.GetHeroFrameIcon((ColorRank)hero.colorRank);

		if (labelLevel != null)
		{
			labelLevel.text = hero.level.ToString();
			// A level of 0 or below hides the label.
			NGUITools.SetActive(labelLevel.gameObject, hero.level > 0);
		}

		if (stars != null)
		{
			stars.SetStars(hero.starRating);
		}

		heroInfo = hero;

		// Only player hero infos carry an id and HP, so with other info types heroID is left
		// unchanged.
		var playerHeroInfo = hero as UIBattlePlayerHeroInfo;
		if(playerHeroInfo == null)
			return;

		heroID = playerHeroInfo.id;

		if (hpBar != null)
		{
			// An hpRate of 0 hides the bar entirely rather than showing it empty.
			NGUITools.SetActive(hpBar.gameObject, playerHeroInfo.hpRate > 0);
			hpBar.value = playerHeroInfo.hpRate;
			if (fillView != null)
			{
				fillView.color = playerHeroInfo.isEnemy ? enemyHPColor : friendHPColor;
			}
		}
	}

	public void SetIsReserve(bool value)
	{
		m_isReserve = value;
	}
	
	public void SetClickable(bool value)
	{
		m_clickable = value;
	}

	public void SetPressable(bool value)
	{
		m_pressable = value;
	}

	public void SetStatus(HeroItemStatus status)
	{
		if (invalidObj != null)
		{
			NGUITools.SetActive(invalidObj.gameObject, status == HeroItemStatus.Invalid);
			stars.SetInvalid(status == HeroItemStatus.Invalid);
		}

		if (selectedObj != null)
		{
			NGUITools.SetActive(selectedObj.gameObject, status == HeroItemStatus.Selected);
			stars.SetSelected(status == HeroItemStatus.Selected);
		}

		if (deadObj != null)
		{
			NGUITools.SetActive(deadObj.gameObject, status == HeroItemStatus.Dead);
		}

		if (emptyObj != null)
		{
			NGUITools.SetActive(emptyObj.gameObject, status == HeroItemStatus.Empty);
			// The button is disabled for Empty only when emptyObj is assigned.
			if (m_btn != null)
				m_btn.isEnabled = status != HeroItemStatus.Empty;
		}

		if (info != null)
			NGUITools.SetActive(info.gameObject, status != HeroItemStatus.Empty);
	}

	public void SetHighLight(bool value)
	{
		if(hightLight != null)
		{
			NGUITools.SetActive(hightLight.gameObject, value);
		}
	}

	public void SetDeployEffects(IList<string> effects, GameObject effectBarPrefab)
	{
		// The bar is built from the prefab once and then reused, so a prefab passed on later calls
		// is ignored.
		if (m_effectBar == null)
		{
			if (effectBarPrefab == null)
				return;
			var obj = NGUITools.AddChild(gameObject, effectBarPrefab);
			if (obj == null)
				return;
			var bar = obj.GetComponent<UIDeployAbilityEffectBar>();
			if (bar == null)
			{
				// A prefab without the bar component is discarded, and the next call tries again.
				UnityEngine.Object.Destroy(obj);
				return;
			}
			// This copies the prefab's own offset onto the new child instead of keeping the child
			// at its parent's origin.
			obj.transform.localPosition = effectBarPrefab.transform.localPosition;
			m_effectBar = bar;
		}

		m_effectBar.SetInfo(effects);
	}
}
