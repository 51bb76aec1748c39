/*
 * Shows a promotion category's title, availability count, limit text and up to items.Length
 * packages. OnOpen stores the category string and pulls a UIPromotionInfo from PremiumShopMgr.
 * While the component is enabled, it also listens to PremiumDataReady and refetches and redraws
 * the same category when data is reported ready. All buy buttons share one handler that finds the
 * clicked item through UIButton.current and opens the StorePackage dialog for it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plain data filled by PremiumShopMgr.GetPromotionInfo; available is formatted into a localized
/// string, and packages map by index onto the item slots.
/// </summary>
public class UIPromotionInfo
{
	public string title;

	public int available;

	public string limitInfo;

	public IList<UIStoreItemPremiumDetail> packages;
}
public class GameDialogPromotion : MonoBehaviour, IGameDialog
{
	public UIButton buttonCloseCorner;

	public UIButton buttonCloseBottom;

	public UILabel labelTitle;

	public UILabel labelAvailable;

	public UILabel labelLimit;

	public UIGrid gridItems;

	public UIPromotionItem[] items;

	private UIPromotionInfo m_info;

	private string m_category;

	private void Start()
	{
		if (this.buttonCloseCorner != null)
		{
			EventDelegate.Add(this.buttonCloseCorner.onClick, new EventDelegate.Callback(this.HandleOnButtonCloseClick));
		}
		if (this.buttonCloseBottom != null)
		{
			EventDelegate.Add(this.buttonCloseBottom.onClick, new EventDelegate.Callback(this.HandleOnButtonCloseClick));
		}
		// Every slot's buy button is bound to the same handler, which tells items apart by the
		// button that fired.
		for (int i = 0; i < this.items.Length; i++)
		{
			UIPromotionItem uIPromotionItem = this.items[i];
			if (!(uIPromotionItem == null) && !(uIPromotionItem.buttonBuy == null))
			{
				EventDelegate.Add(uIPromotionItem.buttonBuy.onClick, new EventDelegate.Callback(this.HandleOnButtonBuyClick));
			}
		}
	}

	private void OnEnable()
	{
		// Subscribed in OnEnable and removed in OnDisable, so refreshes only arrive while the
		// dialog is active; removal works because delegates to the same method on the same
		// instance compare equal.
		PremiumShopMgr.Instance.PremiumDataReady += new Action<bool>(this.HandlePremiumDataReady);
	}

	private void OnDisable()
	{
		PremiumShopMgr.Instance.PremiumDataReady -= new Action<bool>(this.HandlePremiumDataReady);
	}

	private void HandlePremiumDataReady(bool iapDataReady)
	{
		if (!iapDataReady)
		{
			return;
		}
		// Readiness signals that arrive before OnOpen has supplied a category are ignored.
		if (string.IsNullOrEmpty(this.m_category))
		{
			return;
		}
		this.m_info = PremiumShopMgr.Instance.GetPromotionInfo(this.m_category);
		this.SetContent();
	}

	private void HandleOnButtonCloseClick()
	{
		GameUI.CloseDialog("Promotion");
	}

	private void HandleOnButtonBuyClick()
	{
		// UIButton.current is the button whose click is being dispatched, so its parent
		// UIPromotionItem identifies the chosen package.
		UIPromotionItem componentInParent = UIButton.current.gameObject.GetComponentInParent<UIPromotionItem>();
		if (componentInParent == null || componentInParent.Info == null)
		{
			return;
		}
		GameUI.OpenDialog("StorePackage", componentInParent.Info, "dialog_promotion_btn_buy");
	}

	private void SetContent()
	{
		if (this.labelTitle != null)
		{
			this.labelTitle.text = this.m_info.title;
		}
		if (this.labelAvailable != null)
		{
			this.labelAvailable.text = string.Format(UIUtility.GetLocal("STORE/PROMOTION_AVAILABLE"), new object[]
			{
				this.m_info.available
			});
		}
		if (this.labelLimit != null)
		{
			this.labelLimit.text = this.m_info.limitInfo;
		}
		for (int i = 0; i < this.items.Length; i++)
		{
			UIPromotionItem uIPromotionItem = this.items[i];
			if (!(uIPromotionItem == null))
			{
				// Slots beyond the package count are hidden: with 2 packages and 4 slots, slots 2
				// and 3 go inactive, and slots 0 and 1 show packages[0] and packages[1].
				if (i >= this.m_info.packages.Count)
				{
					NGUITools.SetActive(uIPromotionItem.gameObject, false);
				}
				else
				{
					NGUITools.SetActive(uIPromotionItem.gameObject, true);
					uIPromotionItem.SetInfo(this.m_info.packages[i]);
				}
			}
		}
		if (this.gridItems != null)
		{
			// The grid is laid out again after slots have been shown or hidden.
			this.gridItems.Reposition();
		}
	}

	public bool OnOpen(object passby)
	{
		string category = passby as string;
		if (category == null)
		{
			Debug.LogError("Passby of dialog \"Promotion\" should be category string");
			// A non-string passby is logged, and the earlier category and content are kept.
			return false;
		}
		this.m_category = category;
		this.m_info = PremiumShopMgr.Instance.GetPromotionInfo(this.m_category);
		this.SetContent();
		return false;
	}

	public bool OnClose()
	{
		return false;
	}
}
