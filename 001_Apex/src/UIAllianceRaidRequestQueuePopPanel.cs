/*
 * Shows the detail panel for one raid loot item: its stock, applied count, queue size and the
 * ranked members who requested it. SetContent fills the labels, shows the request or cancel button
 * according to queue membership, sorts the request list by contribution and rebuilds the member
 * rows. Both buttons send the same upward message. The receiving panel reads inQueue to decide
 * whether to join or leave the queue.
 */
using UnityEngine;
using System.Collections.Generic;
public class UIAllianceRaidRequestQueuePopPanel : MonoBehaviour
{
	/// <summary>
	/// Mirrors the item's queue flag from the last SetContent. UIAllianceRaidRequestLootPopPanel
	/// reads it when sending a request.
	/// </summary>
	public bool inQueue = false;
	public UIItemGeneric generic;
	public UILabel itemName;
	public UILabel appliedValue;
	public Transform requestQueueRoot;
	public UILabel requestQueueValue;
	public Transform stockRoot;
	public UILabel stockValue;
	public UIButton btnClose;
	public UIButton btnRequest;
	public UIButton btnCancel;
	public UIGrid raidRquestQueueRoot;
	public UIScrollView scrollView;
	public GameObject itemPrefab;
	
	private string m_itemId;

	void Awake()
	{
		if (btnClose != null)
		{
			EventDelegate.Add(btnClose.onClick, HandleBtnCloseClick);
		}

		if (btnRequest != null)
		{
			EventDelegate.Add(btnRequest.onClick, HandleBtnRequest);
		}

		if (btnCancel != null)
		{
			EventDelegate.Add(btnCancel.onClick, HandleBtnRequest);
		}
	}

	void HandleBtnRequest()
	{
		if (!string.IsNullOrEmpty(m_itemId))
		{
			SendMessageUpwards("OnRaidRequestLootItemRequest", m_itemId, SendMessageOptions.DontRequireReceiver);
		}
	}
	void HandleBtnCloseClick()
	{
		// Only this panel is hidden; the surrounding dialog stays open.
		NGUITools.SetActive(gameObject, false);
	}
	public void SetContent(UIRaidRequestLootDetailInfo requestDetailInfo)
	{
		if (generic != null)
		{
			generic.SetInfo(requestDetailInfo);
		}
		if (itemName != null)
		{
			itemName.text = UIUtility.GetLocal(requestDetailInfo.name);
		}
		if (stockRoot != null)
		{
			NGUITools.SetActive(stockRoot.gameObject, requestDetailInfo.count>0);
		}
		if (stockValue != null)
		{
			stockValue.text = requestDetailInfo.count.ToString();
		}
		if (appliedValue != null)
		{
			appliedValue.text = requestDetailInfo.applied.ToString();
		}
		if (requestQueueRoot != null)
		{
			NGUITools.SetActive(requestQueueRoot.gameObject, requestDetailInfo.inQueue);
		}
		if (requestQueueValue != null)
		{
			requestQueueValue.text = requestDetailInfo.requestQueue.ToString();
		}

		m_itemId = requestDetailInfo.id;
		inQueue = requestDetailInfo.inQueue;
		if (btnRequest != null)
		{
			NGUITools.SetActive(btnRequest.gameObject, !inQueue);
		}
		if (btnCancel != null)
		{
			NGUITools.SetActive(btnCancel.gameObject, inQueue);
		}
		// The caller's list is sorted in place, highest contribution first, so 50, 120, 80 becomes
		// 120, 80, 50.
		requestDetailInfo.requestList.Sort(new RaidRequestQueueComparer());
		CreatItems(requestDetailInfo.requestList);
	}

	public void CreatItems(List<UIRaidRequestMemberInfo> listItems)
	{
		if (raidRquestQueueRoot != null)
		{
			OUtility.ClearChildren(raidRquestQueueRoot.transform);

			if (listItems != null)
			{
				for (int i = 0; i < listItems.Count;i++ )
				{
					UIRaidRequestMemberInfo item = listItems[i];
					if (item == null)
						continue;
					// The rank passed on is the list position plus one, so a skipped null entry
					// leaves a gap in the numbering.
					CreatAllianceRaidItem(i, item);

				}
			}
		}

		// Layout is deferred to Unity's next invoke pass, after all rows have been added.
		Invoke("FilterAndSortItems", 0);
	}
	private UIAllianceRaidRequestQueueItem CreatAllianceRaidItem(int index, UIRaidRequestMemberInfo allianceRaidItemInfo)
	{
		if (itemPrefab == null)
			return null;
		GameObject newItem = NGUITools.AddChild(raidRquestQueueRoot.gameObject, itemPrefab);
		UIAllianceRaidRequestQueueItem UIAllianceRaidRequestQueueItem = newItem.GetComponent<UIAllianceRaidRequestQueueItem>();
		if (UIAllianceRaidRequestQueueItem == null)
		{
			raidRquestQueueRoot.RemoveChild(newItem.transform);
			NGUITools.Destroy(newItem);
			return null;
		}
		UIAllianceRaidRequestQueueItem.SetContent(allianceRaidItemInfo);
		UIAllianceRaidRequestQueueItem.SetNum(index+1);
		return UIAllianceRaidRequestQueueItem;
	}

	private void FilterAndSortItems()
	{
		if (raidRquestQueueRoot == null)
			return;

		raidRquestQueueRoot.Reposition();

		if (scrollView != null)
		{
			scrollView.ResetPosition();
		}
	}
}

public class RaidRequestQueueComparer : IComparer<UIRaidRequestMemberInfo>
{
	
	public int Compare(UIRaidRequestMemberInfo x, UIRaidRequestMemberInfo y)
	{
		// The result is positive when y has the larger contribution, so larger contributions sort
		// first.
		return y.contribution - x.contribution;
	}
	
}
