/*
 * Lists alliance raid chapters and relays row actions to an IAllianceRaidInfoProvider. SetInfo
 * subscribes to the provider's events, clears old rows and requests data. When data is ready the
 * whole list is rebuilt, while a single-chapter update refreshes the row found by its generated
 * name. Unlock, lock mask and go messages sent upward by UIAllianceRaidItem rows arrive in the
 * handlers here and are forwarded with the chapter id.
 */
using UnityEngine;
using System.Collections.Generic;
public class UIAllianceRaidView : MonoBehaviour {

	private IAllianceRaidInfoProvider m_infoProvider;
	public UIGrid allianceRaidRoot;
	public UIScrollView scrollView;
	public GameObject itemPrefab;



	public void SetInfo(IAllianceRaidInfoProvider infoProvider)
	{
		// Handlers are detached from any earlier provider before attaching to a new one, so each
		// event is handled once.
		if (m_infoProvider != null)
		{
			m_infoProvider.UpdateRaidItem-= HandleUpdateRaidItem;
			m_infoProvider.OnRaidDataReady -= HandleDataReady;
		}
		if (infoProvider == null)
		{
			// On null input, m_infoProvider keeps the earlier provider, which is no longer
			// subscribed.
			Debug.LogError("Passby of view \"AllianceRaid\" should implement IAllianceRaidInfoProvider");
			return;
		}

		m_infoProvider = infoProvider;
		m_infoProvider.UpdateRaidItem+= HandleUpdateRaidItem;
		m_infoProvider.OnRaidDataReady += HandleDataReady;
		if (allianceRaidRoot != null)
		{
			OUtility.ClearChildren(allianceRaidRoot.transform);
		}
		infoProvider.ReqGetRaidData();
	}

	private void HandleDataReady()
	{
		SetContent();
	}

	private void SetContent()
	{
		if (m_infoProvider == null)
			return;
		CreatItems(m_infoProvider.GetRaidList());
	}
	
	void HandleAllianceRaidUnlock(string chapterId)
	{
		if (m_infoProvider != null)
		{
			m_infoProvider.RaidUnlock(chapterId);
		}
	}

	void HandleAllianceLockMaskClick(string chapterId)
	{
		if (m_infoProvider != null)
		{
			m_infoProvider.LockMaskClick(chapterId);
		}
	}

	void HandleAllianceRaidGo(string chapterId)
	{
		if (m_infoProvider != null)
		{
			m_infoProvider.RaidGo(chapterId);
		}

	}

	private void HandleUpdateRaidItem(UIAllianceRaidItemInfo itemInfo)
	{
		if (allianceRaidRoot != null && itemPrefab != null && itemInfo != null)
		{
			// CreatAllianceRaidItem names each row as the prefab name plus the chapter id.
			// FindChild searches only the direct children of the grid.
			Transform item = allianceRaidRoot.transform.FindChild(itemPrefab.name + itemInfo.chapterId);
			if (item != null)
			{
				UIAllianceRaidItem allianceRaidItem = item.GetComponent<UIAllianceRaidItem>();
				if (allianceRaidItem != null)
				{
					allianceRaidItem.SetContent(itemInfo, m_infoProvider.alliancePoint);
				}
			}
		}
	}
	
	public void CreatItems(ICollection<UIAllianceRaidItemInfo> listItems)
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

		// Repositioning waits for Unity's next invoke pass instead of running inside this call.
		Invoke("FilterAndSortItems", 0);
	}
	private UIAllianceRaidItem CreatAllianceRaidItem(UIAllianceRaidItemInfo allianceRaidItemInfo)
	{
		if (itemPrefab == null)
			return null;
		GameObject newItem = NGUITools.AddChild(allianceRaidRoot.gameObject, itemPrefab);
		newItem.name = itemPrefab.name + allianceRaidItemInfo.chapterId;
		UIAllianceRaidItem UIAllianceRaidItem = newItem.GetComponent<UIAllianceRaidItem>();
		// A missing component or a false SetContent discards the new row: it is taken out of the
		// grid, then destroyed.
		if (UIAllianceRaidItem == null || !UIAllianceRaidItem.SetContent(allianceRaidItemInfo, m_infoProvider.alliancePoint))
		{
			allianceRaidRoot.RemoveChild(newItem.transform);
			NGUITools.Destroy(newItem);
			return null;
		}
		return UIAllianceRaidItem;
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
}
