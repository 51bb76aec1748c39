/*
 * Runs the dialog that lists raid loot items the alliance can request and opens a detail panel for
 * one of them. OnOpen binds to an IAllianceRaidsMapInfoProvider, subscribes to its events and asks
 * it for the loot list. A list event rebuilds all rows, while a per-item event refreshes the row
 * found by its generated name. Rows and the detail panel report clicks as upward messages, and the
 * receivers here call back into the provider.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIAllianceRaidRequestLootPopPanel : MonoBehaviour , IGameDialog
{
	public UIButton btnClose;
	public UIGrid allianceRaidRoot;
	public UIScrollView scrollView;
	public GameObject itemPrefab;
	public UIAllianceRaidRequestQueuePopPanel requestQueuePanel;


	void Awake()
	{
		if (btnClose != null)
		{
			EventDelegate.Add(btnClose.onClick, HandleBtnCloseClick);
		}
	}

	void HandleBtnCloseClick()
	{
		if (requestQueuePanel!=null && requestQueuePanel.gameObject.activeInHierarchy)
		{
			NGUITools.SetActive(requestQueuePanel.gameObject, false);
		}
		GameUI.CloseDialog("AllianceRaidsRequestLoot");
	}

	private IAllianceRaidsMapInfoProvider m_infoProvider;
	/// <summary>
	/// Id of the item whose detail panel was last opened. UpdateItemInfo uses it to decide whether
	/// that panel needs a refresh.
	/// </summary>
	private string m_detailItemId;

	public void SetContent(IAllianceRaidsMapInfoProvider infoProvider)
	{
		m_infoProvider = infoProvider;
		if(infoProvider == null)
			return;
		CreatItems(m_infoProvider.GetLootList());
	}

	public void UpdateItemInfo(UIRaidRequestLootInfo itemInfo)
	{
		if(itemInfo == null)
		return;
		// CreatAllianceRaidItem names each row as the prefab name plus the item id, so this name
		// matches the updated item's row. Every row with that name is updated.
		string name = itemPrefab.name + itemInfo.id;
		if (allianceRaidRoot != null)
		{
			UIAllianceRaidRequestItem[] items = allianceRaidRoot.GetComponentsInChildren<UIAllianceRaidRequestItem>();
			if (items != null)
			{
				for (int i = 0; i < items.Length ; i++)
				{
					if (name == items[i].name)
					{
						items[i].SetContent(itemInfo);
					}
				}
			}

		}
		// If the detail panel is showing this same item, reopening it fetches fresh detail from
		// the provider.
		if (requestQueuePanel != null && requestQueuePanel.isActiveAndEnabled && itemInfo.id == m_detailItemId)
		{
			OnRaidRequestLootItemDetailClick(itemInfo.id);
		}
	}

  	public void CreatItems(ICollection<UIRaidRequestLootInfo> listItems)
	{
		if (allianceRaidRoot != null)
		{
			OUtility.ClearChildren(allianceRaidRoot.transform);

			if (listItems != null)
			{
				foreach (var item in listItems)
				{
					if (item == null)
						continue;
					CreatAllianceRaidItem(item);

				}
			}
		}

		// A zero-delay Invoke defers the grid layout and scroll reset to Unity's next invoke pass
		// instead of running them inside this call.
		Invoke("FilterAndSortItems", 0);
	}
	private UIAllianceRaidRequestItem CreatAllianceRaidItem(UIRaidRequestLootInfo allianceRaidItemInfo)
	{
		if (itemPrefab == null)
			return null;
		GameObject newItem = NGUITools.AddChild(allianceRaidRoot.gameObject, itemPrefab);
		newItem.name = itemPrefab.name + allianceRaidItemInfo.id;
		UIAllianceRaidRequestItem UIAllianceRaidRequestItem = newItem.GetComponent<UIAllianceRaidRequestItem>();
		if (UIAllianceRaidRequestItem == null)
		{
			// A prefab without UIAllianceRaidRequestItem yields no row: the child is taken out of
			// the grid and then destroyed.
			allianceRaidRoot.RemoveChild(newItem.transform);
			NGUITools.Destroy(newItem);
			return null;
		}
		UIAllianceRaidRequestItem.SetContent(allianceRaidItemInfo);
		return UIAllianceRaidRequestItem;
	}

	private void FilterAndSortItems()
	{
		if (allianceRaidRoot == null)
			return;

		allianceRaidRoot.Reposition();

		if (scrollView != null)
		{
			scrollView.ResetPosition();
		}
	}

	void OnRaidRequestLootItemRequest(string itemId)
	{
		if (m_infoProvider != null && requestQueuePanel!=null)
		{
			// One handler serves both request and cancel. When the detail panel's item is already
			// queued, false is sent; otherwise true is sent.
			m_infoProvider.SendRequest(itemId, !requestQueuePanel.inQueue);
		}
	}

	void OnRaidRequestLootItemDetailClick(string itemId)
	{
		m_detailItemId = itemId;
		if (m_infoProvider != null)
		{
			UIRaidRequestLootDetailInfo requestDetailInfo = m_infoProvider.GetRaidLootDetail(itemId);
			if(requestQueuePanel != null)
			{
		        NGUITools.SetActive(requestQueuePanel.gameObject, true);
				requestQueuePanel.SetContent(requestDetailInfo);
			}
		}
	}

	private void HandleAllianceUpdate()
	{
		// The dialog closes when the local player's alliance id is 0, but only while the dialog is
		// active.
		if(gameObject.activeInHierarchy && PlayerMgr.Instance.GetLocalPlayer().allianceId == 0)
		{
			HandleBtnCloseClick();
		}
	}

	private void ShowRaidRequestLootListInfo()
	{

		SetContent(m_infoProvider);
	}
		public bool OnOpen(object passby) 
		{

			if (m_infoProvider != null)
			{
				// Handlers are detached from the previous provider before it is replaced, so
				// repeated OnOpen calls do not attach them twice.
				m_infoProvider.OnRaidRequestUpdate		-= ShowRaidRequestLootListInfo;
				m_infoProvider.OnRequestLootInfoUpdate	-= UpdateItemInfo;
				m_infoProvider.OnAllianceUpdate -= HandleAllianceUpdate;
			}

			m_infoProvider = passby as IAllianceRaidsMapInfoProvider;
			
			if (m_infoProvider != null)
			{
				m_infoProvider.OnRaidRequestUpdate		+= ShowRaidRequestLootListInfo;
				m_infoProvider.OnRequestLootInfoUpdate	+= UpdateItemInfo;
				m_infoProvider.OnAllianceUpdate += HandleAllianceUpdate;

				m_infoProvider.SendReqLootListInfo();
			}
			return  false;

		}

		public bool OnClose() 
		{
			return false;
		}
}
