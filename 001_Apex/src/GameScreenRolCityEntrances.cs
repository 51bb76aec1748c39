/*
 * Shows the list of entrances, one row per UIRolListItemInfo, fed by an
 * IRolCityEntrancesInfoProvider passed in through PassbyObject. The setter subscribes to
 * OnRolDataReady and shows the updating indicator in place of the panel. When the data is ready,
 * HandleRolDataReady swaps them back and rebuilds the rows from GetRolList, then defers grid
 * layout. The back and play actions are forwarded to the provider.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Carries the display data for one entrance row. locked starts true unless it is set otherwise.
/// </summary>
public class UIRolListItemInfo {
	public string rolId;
	public string icon;
	public string name;
	public int tier;
	public int triesValue;
	public int triesCapacity;
	public bool locked = true;
}



public class GameScreenRolCityEntrances : MonoBehaviour, IGameScreen
{
	public Transform updatingRoot;
	public Transform panelRoot;
	public UIButton btnBack;
	public UIScrollView scrollView;
	public UIGrid itemRoot;
	public GameObject itemPrefab;

	IRolCityEntrancesInfoProvider m_infoProvider;

	void Awake() {
		if (btnBack != null) {
			EventDelegate.Add (btnBack.onClick, HandleBtnBackClick);
		}
	}

	void HandleBtnBackClick() {
		if (m_infoProvider != null) {
			m_infoProvider.TurnBack ();
		}
	}

	void HandleRolDataReady() {
		if (m_infoProvider == null)
			return;
		if (updatingRoot != null)
			NGUITools.SetActive (updatingRoot.gameObject, false);
		if (panelRoot != null)
			NGUITools.SetActive (panelRoot.gameObject, true);
		CreatItems (m_infoProvider.GetRolList ());
	}

	/// <summary>
	/// A null list leaves the cleared grid empty. Layout is still scheduled, and FilterAndSortItems
	/// returns at once when itemRoot is null.
	/// </summary>
	void CreatItems(IList<UIRolListItemInfo> listItems) {
		if (itemRoot != null) {
			OUtility.ClearChildren(itemRoot.transform);
			if (listItems != null) {
				foreach (var info in listItems) {
					if (info == null)
						continue;
					CreateRolItem (info);
				}
			}
		}
		Invoke ("FilterAndSortItems", 0);
	}

	UIRolListItem CreateRolItem(UIRolListItemInfo itemInfo) {
		if (itemPrefab == null || itemInfo == null)
			return null;
		
		GameObject itemGo = NGUITools.AddChild (itemRoot.gameObject, itemPrefab);
		// The row object is named with the prefab name followed by rolId, so sibling rows are
		// distinguishable.
		itemGo.name = itemPrefab.name + itemInfo.rolId;
		UIRolListItem itemScript = itemGo.GetComponent<UIRolListItem> ();
		if (itemScript != null) {
			itemScript.SetContent (itemInfo);
		}
		
		return itemScript;
	}

	/// <summary>
	/// Runs through Invoke after the rows are created. It lays out the grid and resets the scroll
	/// position.
	/// </summary>
	void FilterAndSortItems() {
		if (itemRoot == null)
			return;

		itemRoot.Reposition();
		if (scrollView != null)
			scrollView.ResetPosition ();
	}

	void OnPlayRoL(string rolId) {
		if (m_infoProvider != null) {
			m_infoProvider.Play (rolId);
		}
	}

	#region IGameScreen implementation
    public object PassbyObject 
	{

		set {
			// Unsubscribes the old provider before replacing it, so one screen never listens to
			// two providers.
			if (m_infoProvider != null) {
				m_infoProvider.OnRolDataReady -= HandleRolDataReady;
				m_infoProvider = null;
			}
			m_infoProvider = value as IRolCityEntrancesInfoProvider;
			if (m_infoProvider == null) {
				Debug.LogError ("GameScreenRolCityEntrances passbyObject is not IRolCityEntrancesInfoProvider!");
				return;
			}
			m_infoProvider.OnRolDataReady += HandleRolDataReady;
			if (updatingRoot != null)
				NGUITools.SetActive (updatingRoot.gameObject, true);
			if (panelRoot != null)
				NGUITools.SetActive (panelRoot.gameObject, false);
		}
	}

	public void OnVisibleWithoutTransition ()
	{
	}
	public bool BeginTransitionIn ()
	{
		return false;
	}
	public bool BeginTransitionOut ()
	{
		return false;
	}

	#endregion
}
