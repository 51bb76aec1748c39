/*
 * Fills the inventory detail panel from one UIInventoryItemDetail, and hides the whole panel when
 * given null. The name, body, quantity and price come straight from the detail. Every item root is
 * hidden first, then one root is chosen by the detail's exact runtime type, and its child named
 * "item" is refreshed with its quantity label off. The four button handlers only send their click
 * up the hierarchy by message name, so an ancestor component decides what sell, info, use and
 * equip do; if no ancestor handles a message, nothing happens.
 */
using UnityEngine;

public class UIInventoryInfoPanel : MonoBehaviour
{
	public UILabel labelName;
	public UILabel labelSubtitle;
	public UILabel labelBody;

	public Transform priceRoot;
	public UILabel labelPrice;
	public UISprite iconPrice;
	public UILabel labelRequrements;

	public Transform itemRootNormal;
	public Transform itemRootStone;
    public Transform itemRootEquip;

    public UIButton buttonEquip;

    public void SetInfo(UIInventoryItemDetail detail)
	{
		if(detail == null)
		{
			if(gameObject.activeSelf)
			{
				NGUITools.SetActive(gameObject, false);
			}
			return;
		}
		
		if(!gameObject.activeSelf)
		{
			NGUITools.SetActive(gameObject, true);
		}
		
		if(labelName != null)
		{
			UIUtility.SetLocal(labelName, detail.name);
		}
		
		if(labelBody != null)
		{
			UIUtility.SetLocal(labelBody, detail.longDescription);
		}
		
		if(priceRoot != null)
		{
			NGUITools.SetActive(priceRoot.gameObject, true);
		}
		
		if(labelPrice != null)
		{
			labelPrice.text = string.Format("{0}", detail.price);
		}

		// All three roots are hidden first so that a root left on by an earlier detail does not
		// stay visible; the equip root is never turned back on in this method.
		if(itemRootNormal != null)
		{
			NGUITools.SetActive(itemRootNormal.gameObject, false);
		}
		
		if(itemRootStone != null)
		{
			NGUITools.SetActive(itemRootStone.gameObject, false);	
		}
		
		if(itemRootEquip != null)
		{
			NGUITools.SetActive(itemRootEquip.gameObject, false);
		}
		
		var t = detail.GetType();
		Transform root = null;

		if(labelSubtitle != null)
		{
			labelSubtitle.text = string.Format("{0}", detail.quantity);
		}

		// This is an exact type match, so a subclass of UIInventoryItemDetailStone fails the test
		// and goes to the normal root.
		if(t == typeof(UIInventoryItemDetailStone))
		{
			root = itemRootStone;
		}
        else
        {
            root = itemRootNormal;
        }
		if(root != null)
		{
			NGUITools.SetActive(root.gameObject, true);
			var item = root.Find("item");
			if(item != null)
			{
				var inventoryItem = item.GetComponent<UIInventoryItem>();
				if(inventoryItem != null)
				{
					inventoryItem.SetInfo((UIInventoryItemInfo)detail, false);
				}
			}
		}
	}
	
	public void HandleOnButtonSellClick()
	{
		this.SendMessageUpwards("RequestSellItem", SendMessageOptions.DontRequireReceiver);
	}
	
	public void HandleOnButtonInfoClick()
	{
		this.SendMessageUpwards("OnButtonInfoClick", SendMessageOptions.DontRequireReceiver);
	}
	
	public void HandleOnButtonUseClick()
	{
		this.SendMessageUpwards("OnButtonUseClick", SendMessageOptions.DontRequireReceiver);
	}
	
	public void HandleOnButtonEquipClick()
	{
		this.SendMessageUpwards("OnButtonEquipClick", SendMessageOptions.DontRequireReceiver);
	}
}
