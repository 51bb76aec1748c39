/*
 * Defines the store data passed between a store's provider and its view, meaning per-item price,
 * stock and currency, plus the store-wide refresh state and callbacks. UIStoreInfo holds the item
 * list and raises onItemUpdated when items change. The bool tells listeners whether the update
 * counts as a refresh.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UIStoreItemInfo : UIGameThingInfo
{
	public int price;
	public int inStock;
	public CurrencyType currencyType;
	/// <summary>
	/// Defaults to a localization key, not display text.
	/// </summary>
	public string description = "STORE/ITEM_NO_DESCRIPTION";
}

/// <summary>
/// Adds no members. It can be told apart from a real item only by its type.
/// </summary>
public class UIStoreItemInfoNull : UIStoreItemInfo
{

}

public class UIStoreInfo
{
	public ResStoreInfo resStore;
	public int keepTime;
	public string name;
	public DateTime autoRefreshTime;
	public int refreshCost;
	public int refreshedCount;
	public IList<UIStoreItemInfo> items;
	public Action<UIStoreItemInfo> itemClickedCallback;
	public Action refreshClickedCallback;
	public Action turnBack;

	public event Action<bool> onItemUpdated;

	/// <summary>
	/// Each updated item's id is parsed as its index in items and replaces that slot. For example,
	/// id "3" overwrites items[3]. The id must parse as an int within the list's range. Listeners
	/// then get false.
	/// </summary>
	public void TriggerItemUpdated(ICollection<UIStoreItemInfo> updateItems)
	{
		foreach(var ss in updateItems) {
			var itemIndex = int.Parse(ss.id);
			items[itemIndex] = ss;
		}
		if (onItemUpdated != null)
			onItemUpdated.Invoke(false);
	}
	/// <summary>
	/// Raises onItemUpdated with the caller's flag and changes no items.
	/// </summary>
	public void TriggerItemUpdated(bool refresh)
	{
		if (onItemUpdated != null)
			onItemUpdated.Invoke(refresh);
	}
}
