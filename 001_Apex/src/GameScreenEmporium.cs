/*
 * Premium store with three tabs, "gems", "resources" and "packages", each with its own grid,
 * scroll view and item prefab. SwitchTypePrefab points the shared m_itemRoot, m_itemPrefab and
 * m_itemScrollView at the current tab, and CreatItems rebuilds that grid from the provider's items
 * for the tab. The provider is set through PassbyObject, and a loading root stays visible until
 * the provider reports its data ready. Item updates and resource changes only mark the list dirty,
 * and Update rebuilds it at most once per frame.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GameScreenEmporium : MonoBehaviour, IGameResourceUpdate, IGameScreen {
	/// <summary>
	/// REFRESH_CD is in seconds and is compared against Time.time in Update.
	/// </summary>
	public const int REFRESH_CD = 10;
	public UIGameResourcePanel resPanel;

	public UIButton btnClose;
	
	public UIGrid packageItemRoot;
	public UIScrollView packageItemScrollView;
	public GameObject packageItemPrefab;

	public UIGrid gemItemRoot;
	public UIScrollView gemItemScrollView;
	public GameObject gemItemPrefab;

	public UIGrid resItemRoot;
	public UIScrollView resItemScrollView;
	public GameObject resItemPrefab;
	
	private UIGrid m_itemRoot;
	private UIScrollView m_itemScrollView;
	private GameObject m_itemPrefab;
	
	public Transform updatingRoot;
	public Transform panelRoot;
	
	public TabManager tabMgr;
	
	private string	m_type;

	private IStorePremiumInforProvider m_infoProvider;

	public Transform emptyRoot;

	private Dictionary<string, bool> dataReady = new Dictionary<string, bool>();

	#region Monobehaviour
	void Awake() {
		if(btnClose != null) {
			EventDelegate.Add(btnClose.onClick, HandleBtnCloseClick);
		}
	}
	#endregion
	
	#region Handler
	private void HandleBtnCloseClick() {
		if(m_infoProvider != null) {
			m_infoProvider.TurnBack();
		}
	}
	
	private void OnTabFilterChanged(string filter) {
		if(m_infoProvider == null) {
			return;
		}
		m_type = filter;
		SwitchTypePrefab();

		if(!dataReady.ContainsKey(m_type)) {
			CreatItems (m_infoProvider.GetStorePremiumItems(m_type));
		}
	}

	private float m_time;

	private bool m_itemDirty;

	private void Update() {
		// m_time starts at 0, so the first Update clears dataReady; after that it clears about
		// every REFRESH_CD seconds, so a clear at t = 3.2 sets the next one for after t = 13.2.
		if(m_time < Time.time) {
			m_time = REFRESH_CD + Time.time;
			dataReady.Clear();
		}

		// Several UpdateItem events in one frame set the same flag, so the grid is rebuilt only
		// once.
		if(m_itemDirty) {
			if(m_infoProvider != null) {
				CreatItems (m_infoProvider.GetStorePremiumItems(m_type));
			}
			m_itemDirty = false;
		}
	}
	
	private void HandleDataReady(bool iapDataReady) {
		// A false report keeps the loading root up and leaves the content unbuilt.
		if(!iapDataReady) {
			return;
		}

		if(updatingRoot != null) {
			NGUITools.SetActive(updatingRoot.gameObject, false);
		}

		if(panelRoot != null) {
			NGUITools.SetActive(panelRoot.gameObject, true);
		}
		
		SetContent();
	}

	private void SetContent() {
		if(m_infoProvider == null) {
			return;
		}

		m_type = m_infoProvider.shopTypeStr;
		// The tab is switched with false as the second argument, and m_type comes from the
		// provider rather than from the tab.
		tabMgr.SwitchToTab(m_type, false);
		SwitchTypePrefab();
		
		CreatItems (m_infoProvider.GetStorePremiumItems(m_type));
	}

	private void PremiumItemClick(string itemId) {
		if(m_infoProvider == null) {
			return;
		}

		m_infoProvider.ShowDetail(itemId);
	}

	private void HandleUpdateItem(UIStoreItemPremiumInfo itemInfo) {
		m_itemDirty = true;
	}
	
	private void SwitchTypePrefab() {
		// An unknown type matches no case and leaves the previous tab's root, prefab and scroll
		// view in place.
		switch(m_type) {
		case "gems":
			m_itemRoot = gemItemRoot;
			m_itemPrefab = gemItemPrefab;
			m_itemScrollView = gemItemScrollView;
			break;
		case "resources":
			m_itemRoot = resItemRoot;
			m_itemPrefab = resItemPrefab;
			m_itemScrollView = resItemScrollView;
			break;
		case "packages":
			m_itemRoot = packageItemRoot;
			m_itemPrefab = packageItemPrefab;
			m_itemScrollView = packageItemScrollView;
			break;
		}
	}

	private void SetEmptyShopItem(bool value) {
		if(emptyRoot != null) {
			NGUITools.SetActive(emptyRoot.gameObject, value);
		}
	}

	public void CreatItems(ICollection<UIStoreItemPremiumInfo> listItems) {
		if(m_itemRoot != null) {
			// The grid is cleared before every rebuild, so items never pile up across calls. An
			// empty or null list shows the empty root instead.
			OUtility.ClearChildren(m_itemRoot.transform);
			Debug.Log("Emporium items:" + (listItems != null ? listItems.Count : 0));
			if(listItems != null && listItems.Count > 0) {
				foreach(UIStoreItemPremiumInfo itemInfo in listItems) {
					if(itemInfo == null) {
						continue;
					}
					CreatStoreItem(itemInfo);
				}
				SetEmptyShopItem(false);
			} else {
				SetEmptyShopItem(true);
			}
		}
		
		// Layout and scroll reset are deferred through Invoke so they run after the new children
		// are added. This also runs when m_itemRoot is null, in which case FilterAndSortItems
		// returns early.
		Invoke("FilterAndSortItems",0);
	}
	
	private UIStoreItemPremium CreatStoreItem(UIStoreItemPremiumInfo itemInfo) {
		if(m_itemPrefab == null) {
			return null;
		}
		
		GameObject box = NGUITools.AddChild(m_itemRoot.gameObject, m_itemPrefab);
		box.name = "item" + itemInfo.id;
		UIStoreItemPremium itemCell = box.GetComponent<UIStoreItemPremium>();
		// A prefab without UIStoreItemPremium yields no cell; the new child is removed from the
		// grid and destroyed, and null is returned.
		if(itemCell == null) {
			m_itemRoot.RemoveChild(box.transform);
			NGUITools.Destroy(box);
			return null;
		}
		itemCell.SetInfo(itemInfo);
		return itemCell;
	}

	private void FilterAndSortItems() {
		if(m_itemRoot == null) {
			return;
		}

		m_itemRoot.Reposition();
		
		if(m_itemScrollView != null) {
			m_itemScrollView.ResetPosition();
		}
	}

	protected virtual void SetResource(bool isInit = false) {
		if(resPanel != null) {
			resPanel.SetResource(isInit);
		}

		// Any resource change marks the items dirty, so the next Update rebuilds them.
		m_itemDirty = true;
	}
	
	public void HandleResourceUpdate() {
		SetResource(false);
	}
	#endregion
	
	#region IGameScreen
	public virtual object PassbyObject {
		set {
			// Handlers on the old provider are removed before switching, so its events no longer
			// reach this screen.
			if(m_infoProvider != null) {
				m_infoProvider.UpdateItem -= HandleUpdateItem;
				m_infoProvider.PremiumDataReady -= HandleDataReady;
				m_infoProvider = null;
			}
			
			m_infoProvider	= value as IStorePremiumInforProvider;
			if(m_infoProvider == null) {
				Debug.LogError("Passby of Screen \"StorePremium\" should be IStorePremiumInforProvider");
				return;
			}

			if(updatingRoot != null) {
				NGUITools.SetActive(updatingRoot.gameObject, true);
			}
			
			if(panelRoot != null) {
				NGUITools.SetActive(panelRoot.gameObject, false);
			}
		
			m_infoProvider.UpdateItem += HandleUpdateItem;
			m_infoProvider.PremiumDataReady += HandleDataReady;
			// SetResource marks the items dirty, so the flag is cleared after SetContent to avoid
			// building the same list again on the next frame.
			SetResource(true);
			SetContent();
			m_itemDirty = false;
		}
	}
	
	public virtual void OnVisibleWithoutTransition() {
	}
	
	public virtual bool BeginTransitionIn() {
		return false;
	}
	
	public virtual bool BeginTransitionOut() {
		return false;
	}
	#endregion
}
