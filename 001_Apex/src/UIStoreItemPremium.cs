/*
 * Fills one store entry from a UIStoreItemPremiumInfo. Clicks on any of its three buttons become a
 * PremiumItemClick message with the item id, sent up the hierarchy unless the item is sold out.
 * Every widget reference is optional and is skipped when unset. Real-money items show the
 * formatted price on btnPriceTrue. Other items show the numeric price and its currency icon on
 * btnPrice, which is enabled only when affordable.
 */
using UnityEngine;

public class UIStoreItemPremium : MonoBehaviour
{
	public Transform itemIcon;

	public Transform soldOutTran;

	public Transform hotTran;

	public Transform oneInStockTran;

	public UILabel realMoneyValue;

	public UILabel labelName;

	public UILabel labelQTY;

	public UILabel labelPrice;

	public Transform resIcon;

	public UITable resTable;

	protected bool m_soldOut;

	public UIButton btnTarget;

	public UIButton btnPriceTrue;

	public UIButton btnPrice;

	public string itemId;

	public Transform specialRoot;

	public UILabel specialValue;

	/// <summary>
	/// All three buttons share one handler, so a receiver learns which item was clicked but not
	/// which button.
	/// </summary>
	private void Awake()
	{
		if (btnTarget != null)
		{
			EventDelegate.Add(btnTarget.onClick, HandleBtnTargetClick);
		}
		if (btnPrice != null)
		{
			EventDelegate.Add(btnPrice.onClick, HandleBtnTargetClick);
		}
		if (btnPriceTrue != null)
		{
			EventDelegate.Add(btnPriceTrue.onClick, HandleBtnTargetClick);
		}
	}

	private void HandleBtnTargetClick()
	{
		if (!m_soldOut)
		{
			// DontRequireReceiver stops Unity from logging an error when no ancestor handles the
			// message.
			SendMessageUpwards("PremiumItemClick", itemId, SendMessageOptions.DontRequireReceiver);
		}
	}

	public virtual void SetInfo(UIStoreItemPremiumInfo itemInfo)
	{
		// A null itemInfo leaves every widget and the stored id unchanged.
		if (itemInfo != null)
		{
			itemId = itemInfo.id;
			// This flag, not the button state, is what blocks the click message for sold-out
			// items.
			m_soldOut = itemInfo.soldOut;
			if (labelName != null)
			{
				labelName.text = itemInfo.name;
			}
			if (labelQTY != null)
			{
				labelQTY.text = itemInfo.qty;
			}
			if (itemIcon != null)
			{
				UIUtility.SetImage(itemIcon, itemInfo.icon, null);
			}
			bool isRealMoney = itemInfo.isRealMoney;
			if (btnPrice != null)
			{
				NGUITools.SetActive(btnPrice.gameObject, !isRealMoney);
				btnPrice.isEnabled = itemInfo.canAfford;
			}
			if (btnPriceTrue != null)
			{
				NGUITools.SetActive(btnPriceTrue.gameObject, isRealMoney);
			}
			if (isRealMoney)
			{
				if (realMoneyValue != null)
				{
					realMoneyValue.text = itemInfo.formattedPrice;
				}
			}
			else
			{
				if (labelPrice != null)
				{
					// "[ff0000]" is an NGUI color tag, so an unaffordable price of 500 renders as
					// a red "500".
					labelPrice.text = ((!itemInfo.canAfford) ? ("[ff0000]" + itemInfo.price) : itemInfo.price.ToString());
				}
				if (resIcon != null)
				{
					UIUtility.SetImage(resIcon, itemInfo.priceIcon, null);
				}
			}
			if (resTable != null)
			{
				// The table is repositioned after the price widgets change so its children lay out
				// again.
				resTable.Reposition();
			}
			if (hotTran != null)
			{
				NGUITools.SetActive(hotTran.gameObject, itemInfo.hot);
			}
			if (oneInStockTran != null)
			{
				NGUITools.SetActive(oneInStockTran.gameObject, itemInfo.oneInStock);
			}
			if (soldOutTran != null)
			{
				NGUITools.SetActive(soldOutTran.gameObject, itemInfo.soldOut);
			}
			if (specialRoot != null)
			{
				// An empty or null offer hides the special-offer block.
				if (string.IsNullOrEmpty(itemInfo.specialOffer))
				{
					NGUITools.SetActive(specialRoot.gameObject, false);
				}
				else
				{
					NGUITools.SetActive(specialRoot.gameObject, true);
					specialValue.text = itemInfo.specialOffer;
				}
			}
		}
	}
}
