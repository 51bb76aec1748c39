/*
 * Shows one lootable item row in the raid loot request list and reports detail clicks upward.
 * SetContent copies the loot info into the labels and records the item id and queue flag. The
 * details button then sends that id by SendMessageUpwards, and UIAllianceRaidRequestLootPopPanel
 * receives it.
 */
using UnityEngine;
public class UIAllianceRaidRequestItem : MonoBehaviour
{

	public string itemId = string.Empty;
	public bool inQueue = false;
	public UIItemGeneric generic;
	public UILabel itemName;
	public UILabel appliedValue;
	public Transform requestQueueRoot;
	public UILabel requestQueueValue;
	public Transform stockRoot;
	public UILabel stockValue;
	public UIButton btnDetails;

	void Awake()
	{
		if (btnDetails != null)
		{
			EventDelegate.Add(btnDetails.onClick, HandleBtnDetailsClick);
		}
	}

	void HandleBtnDetailsClick()
	{
		// Nothing is sent until SetContent has stored a non-empty id.
		if (!string.IsNullOrEmpty(itemId))
		{
			SendMessageUpwards("OnRaidRequestLootItemDetailClick", itemId, SendMessageOptions.DontRequireReceiver);
		}
	}

	public void SetContent(UIRaidRequestLootInfo requestLootInfo)
	{

		if (generic != null)
		{
			generic.SetInfo(requestLootInfo);
		}
		if (itemName != null)
		{
			itemName.text = UIUtility.GetLocal(requestLootInfo.name);
		}
		if (stockRoot != null)
		{
			// When count is zero the stock label is still written, but its root stays hidden.
			NGUITools.SetActive(stockRoot.gameObject, requestLootInfo.count>0);
		}
		if (stockValue != null)
		{
			stockValue.text = requestLootInfo.count.ToString();
		}
		if (appliedValue != null)
		{
			appliedValue.text = requestLootInfo.applied.ToString();
		}
		if (requestQueueRoot != null)
		{
			NGUITools.SetActive(requestQueueRoot.gameObject, requestLootInfo.inQueue);
		}
		if (requestQueueValue != null)
		{
			requestQueueValue.text = requestLootInfo.requestQueue.ToString();
		}

		inQueue = requestLootInfo.inQueue;
		itemId = requestLootInfo.id;
   }
}
