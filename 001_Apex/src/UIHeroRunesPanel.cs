/*
 * Drives the rune screen. Equipped runes fill fixed slot items, and a second view lists runes by
 * set category or by slot. Two info panels set an equipped rune beside a listed one. All data
 * comes from an IRuneInfoProvider given through Init; its update event only sets a dirty flag, and
 * the next Update rebuilds the slots, reopens the list that was showing and refreshes the open
 * info panels. The menu and list views swap by toggling panelMenus and panelRunes, and grid layout
 * is deferred with Invoke.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

// Manage rune items in inventory (UIRuneItem) and equipment (UISlotRuneItem)
// provide move to/move from UISlotRuneItem

public class UIHeroRunesPanel : MonoBehaviour
{
	/// <summary>
	/// Equipped slots. slotShapeMenus matches this array by index, and each slot's slotIndex is
	/// compared with the runes' slotIndex values.
	/// </summary>
	public UISlotRuneItem[] slotItems;
	public UILabel[] labelSets;
	public UIRuneMenuItem[] slotShapeMenus;
	public UILabel runeSetName;
	public GameObject runeMenuItemPrefab;
	public Transform panelMenus;
	public UIGrid gridMenus;
	public UIScrollView scrollViewMenus;
	public GameObject runeListItemPrefab;
	public Transform panelRunes;
	public UIGrid gridRunes;
	public UIScrollView scrollViewRunes;
	public UIButton btnBackToMenu;
	public UIRunePopInfoPanel OwnInfoPanel;
	public UIRunePopInfoPanel CompareInfoPanel;
	public UIRuneRemoveConfirmPanel removeConfirm;
	public UIRuneSellConfirmPanel sellConfirm;
	private IRuneInfoProvider m_infoProvider;
	public int BASE_RUNES_COUNT = 20;
	/// <summary>
	/// m_setStr is the open set category and m_slot the open slot number (1-based, 0 for none);
	/// each list handler sets one and clears the other.
	/// </summary>
	private string m_setStr = string.Empty;
	private int m_slot;
	/// <summary>
	/// True while picking a slot from the shape menu (filter "bySlot"); selecting an equipped rune
	/// then opens that slot's list.
	/// </summary>
	private bool m_inShapeMenu = false;
	private string m_filter;
	/// <summary>
	/// Set by the provider's update event and consumed once in Update, so several updates within
	/// one frame cause a single rebuild.
	/// </summary>
	private bool m_runeDirty;

	void Awake ()
	{
		if (btnBackToMenu != null) {
			EventDelegate.Add (btnBackToMenu.onClick, ShowMenu);
		}
	}



	void OnEnable ()
	{
		SetContent ();
	}

	/// <summary>
	/// Clearing the open list here makes the next OnEnable return to the menu; both info panels are
	/// hidden.
	/// </summary>
	void OnDisable ()
	{
		if (OwnInfoPanel != null) {
			NGUITools.SetActive (OwnInfoPanel.gameObject, false);
		}
		if (CompareInfoPanel != null) {
			NGUITools.SetActive (CompareInfoPanel.gameObject, false);
		}
		m_setStr = string.Empty;
		m_slot = 0;
	}

	void Update ()
	{
		if (m_runeDirty) {
			UpdateRuneItems ();
			m_runeDirty = false;
		}
	}

	/// <summary>
	/// Looks the rune up among owned runes first, then among all runes, and opens the RuneUpgrade
	/// dialog with it and the provider.
	/// </summary>
	void RequestUpgradeRune (string id)
	{
		if (m_infoProvider == null) {
			return;
		}
		{
			UIRuneItemInfo info = m_infoProvider.GetOwnRuneItem (id);
			if (info == null) {
				info = m_infoProvider.GetRuneItem (id);
			}
			UIRuneUpgradeInfo upgradeInfo = new UIRuneUpgradeInfo ();
			upgradeInfo.runeItem = info;
			upgradeInfo.infoProvider = m_infoProvider;
			GameUI.OpenDialog ("RuneUpgrade", upgradeInfo, "rune_btn_upgrade");
		}
	}

	/// <summary>
	/// Unlike upgrade and sell, this looks only among owned runes, so the confirm panel can receive
	/// null for a rune that is not owned.
	/// </summary>
	void RequestRemoveRune (string id)
	{
		if (m_infoProvider == null) {
			return;
		}
		if (removeConfirm != null) {
			NGUITools.SetActive (removeConfirm.gameObject, true);
			removeConfirm.SetContent (m_infoProvider.GetOwnRuneItem (id), m_infoProvider);
		}
	}

	void RequestSellRune (string id)
	{
		if (m_infoProvider == null) {
			return;
		}
		if (sellConfirm != null) {
			NGUITools.SetActive (sellConfirm.gameObject, true);
			UIRuneItemInfo info = m_infoProvider.GetOwnRuneItem (id);
			if (info == null) {
				info = m_infoProvider.GetRuneItem (id);
			}
			sellConfirm.SetContent (info, m_infoProvider);
		}
	}

	/// <summary>
	/// Unsubscribes from the previous provider before subscribing to the new one, so a second Init
	/// does not leave two handlers attached. A null argument is logged and the old provider is
	/// kept.
	/// </summary>
	public void Init (IRuneInfoProvider infoProvider)
	{
		if (infoProvider == null) {
			Debug.LogError ("UIHeroRunesPanle.Init() arg is null");
			return;
		}
		if (m_infoProvider != null) {
			m_infoProvider.onUpdateRuneItems -= HandleUpdateRuneItems;
		}
		m_infoProvider = infoProvider;
		m_infoProvider.onUpdateRuneItems += HandleUpdateRuneItems;
		
		if (OwnInfoPanel != null) {
			OwnInfoPanel.isOwned = true;
		}
	}

	private void HandleUpdateRuneItems ()
	{
		m_runeDirty = true;
	}
	
	/// <summary>
	/// Skipped while the panel is inactive; OnEnable rebuilds through SetContent instead. Reopening
	/// a set list passes the ButtonMgr gate again, and each info panel is reloaded by the id it
	/// already shows.
	/// </summary>
	private void UpdateRuneItems ()
	{
		if (!isActiveAndEnabled)
			return;
		
		if (m_infoProvider == null) {
			return;	
		}
		SetOwnRunes ();
		if (!string.IsNullOrEmpty (m_setStr)) {
			HandleMenuItemClick (m_setStr);
		}
		if (m_slot > 0) {
			HandleMenuItemClick (m_slot);
		}
		if (OwnInfoPanel != null) {
			if (OwnInfoPanel.itemInfo != null) {
				OwnInfoPanel.SetContent (m_infoProvider.GetOwnRuneItem (OwnInfoPanel.itemInfo.id), m_infoProvider);
			}
		}
		if (CompareInfoPanel != null) {
			if (CompareInfoPanel.itemInfo != null) {
				CompareInfoPanel.SetContent (m_infoProvider.GetRuneItem (CompareInfoPanel.itemInfo.id), m_infoProvider);
			}	
		}
	}
	
	private void ShowMenu ()
	{
		if (m_infoProvider == null) {
			Debug.LogError ("UIHeroRunesPanle.ShowMenu() m_infoProvider is null");
			return;
		}
		if (panelMenus != null) {
			NGUITools.SetActive (panelMenus.gameObject, true);
		}
		if (panelRunes != null) {
			NGUITools.SetActive (panelRunes.gameObject, false);
		}
		// Shape menu i stands for slot i + 1, so index 0 shows GetRuneCountBySlot(1). Its count
		// label is hidden when the count is 0.
		if (slotShapeMenus != null && slotShapeMenus.Length > 0) {
			for (int i = 0; i < slotShapeMenus.Length; i++) {
				UILabel menu = slotShapeMenus [i].runeCount;
				if (menu == null) {
					continue;	
				}
				int count = m_infoProvider.GetRuneCountBySlot (i + 1);
				menu.text = count.ToString ();
				NGUITools.SetActive (menu.gameObject, count > 0);
			}
		}

		CreateMenuItems (m_infoProvider.GetRuneMenu ());
		
		if (OwnInfoPanel != null) {
			NGUITools.SetActive (OwnInfoPanel.gameObject, false);
		}
		if (CompareInfoPanel != null) {
			NGUITools.SetActive (CompareInfoPanel.gameObject, false);
		}
		// Going back to the menu clears the open set and slot.
		m_setStr = string.Empty;
		m_slot = 0;
		m_inShapeMenu = m_filter == "bySlot";
	}
	
	private void OnTabFilterChanged (string filter)
	{
		m_filter = filter;
		m_inShapeMenu = m_filter == "bySlot";
	}
	
	/// <summary>
	/// Clicking a listed rune toggles it in the compare panel. The first click shows it and
	/// highlights only that row; clicking the same rune again clears the panel and leaves no row
	/// highlighted. Without a compare panel, every click selects.
	/// </summary>
	private void HandleRuneListItemClick (string id)
	{
		if (string.IsNullOrEmpty (id)) {
			Debug.LogError ("UIHeroRunesPanel.HandleRuneListItemClick runeItem is null");
			return;
		}
		if (!ButtonMgr.Instance.NotifyButtonActivate ("Rune_" + id)) {
			return;
		}
		bool unselected = false;

		if (CompareInfoPanel != null) {
			if (CompareInfoPanel.itemInfo != null && CompareInfoPanel.itemInfo.id == id) {
				CompareInfoPanel.SetContent (null, null);
				unselected = true;
			} else {
				NGUITools.SetActive (CompareInfoPanel.gameObject, true);
				CompareInfoPanel.SetContent (m_infoProvider.GetRuneItem (id), m_infoProvider);
			}
		}
		
		if (gridRunes != null) {
			UIRuneListItem[] lists = gridRunes.GetComponentsInChildren<UIRuneListItem> ();
			if (lists == null) {
				return;
			}
			for (int i = 0; i < lists.Length; i++) {
				UIRuneListItem item = lists [i];
				if (item != null) {
					item.Selected = item.Id == id && !unselected;
				}
			}
		}
	}
	
	/// <summary>
	/// Deselects any equipped slot holding the rune; only when no slot holds it are the matching
	/// list rows deselected.
	/// </summary>
	private void CancelSelectRuneItem (string runeID)
	{
		bool isOwned = false;
		for (int i = 0; i < slotItems.Length; i++) {
			if (slotItems [i].runeID == runeID) {
				slotItems [i].SetSelectValue (false);
				isOwned = true;
			}
		}
		if (isOwned) {
			return;	
		}
		if (gridRunes != null) {
			UIRuneListItem[] lists = gridRunes.GetComponentsInChildren<UIRuneListItem> ();
			if (lists == null) {
				return;
			}
			for (int i = 0; i < lists.Length; i++) {
				UIRuneListItem item = lists [i];
				if ((item != null) && (item.Id == runeID)) {
					item.Selected = false;
				}
			}
		}
	}
	
	/// <summary>
	/// Toggles an equipped rune in the own-info panel the same way list clicks work, and highlights
	/// its slot. The rune must sit in a slot; if several slots match, the last one's slotIndex is
	/// used.
	/// </summary>
	private void HandleItemSelected (string runeID)
	{
		if (m_infoProvider == null) {
			Debug.LogError ("UIHeroRunesPanel.HandleItemSelected infoProvider is null");
			return;	
		}
		
		//find slot index
		int slot = -1;
		for (int i = 0; i < slotItems.Length; i++) {
			if (slotItems [i].runeID == runeID) {
				slot = slotItems [i].slotIndex;
			}
		}
		if (slot < 0 || !ButtonMgr.Instance.NotifyButtonActivate ("RuneSlot_" + slot)) {
			return;
		}

		UIRuneItemInfo selectedItem = m_infoProvider.GetOwnRuneItem (runeID);
		if (selectedItem == null) {
			Debug.LogError ("UIHeroRunesPanel.HandleItemSelected selected items is null");
			return;
		}
		bool unselected = false;
		if (OwnInfoPanel != null) {
			if (OwnInfoPanel.itemInfo != null && OwnInfoPanel.itemInfo.id == selectedItem.id) {
				OwnInfoPanel.SetContent (null, null);
				unselected = true;
			} else {
				NGUITools.SetActive (OwnInfoPanel.gameObject, true);
				OwnInfoPanel.SetContent (selectedItem, m_infoProvider);
			}
		}
		
		for (int i = 0; i < slotItems.Length; i++) {
			UISlotRuneItem eItem = slotItems [i];
			if (eItem != null) {
				eItem.SetSelectValue (eItem.runeID == runeID && !unselected);
			}	
		}
		// In shape-menu mode, the click also opens the list of runes for that slot.
		if (m_inShapeMenu) {
			HandleMenuItemClick (slot);
		}
	}
	
	/// <summary>
	/// Always shows the label. With stats, it sets the localized name and writes the value into a
	/// child named "value"; with null stats, the label keeps its old text.
	/// </summary>
	void SetLabelSet (UIRuneStatsInfo statsInfo, UILabel label)
	{
		if (label != null) {
			NGUITools.SetActive (label.gameObject, true);
			if (statsInfo != null) {
				label.text = UIUtility.GetLocal (statsInfo.statsName, false);
				Transform tmValue = label.transform.FindChild ("value");
				if (tmValue != null) {
					UILabel val = tmValue.GetComponent<UILabel> ();
					val.text = statsInfo.value.ToString ();
				}
			}
		}
	}
	/// <summary>
	/// Label i shows set i. Labels past the end of the list, or all labels when the list is null,
	/// are hidden; for example, four labels and two sets leave labels 2 and 3 hidden.
	/// </summary>
	void SetLabelSets (IList<UIRuneStatsInfo> runeSets)
	{
		if (labelSets == null) {
			return;	
		}
		for (int i = 0; i < labelSets.Length; i++) {
			UILabel lb = labelSets [i];
			if (runeSets != null && i < runeSets.Count) {
				SetLabelSet (runeSets [i], lb);
			} else {
				NGUITools.SetActive (lb.gameObject, false);
			}
		}
	}
	/// <summary>
	/// Each slot gets the first owned rune with the same slotIndex, or null to show as empty, and
	/// loses its selection. The shape menu at the same index is visible only while that slot is
	/// empty.
	/// </summary>
	void SetOwnRunes ()
	{
		//shap slot rune item
		ICollection<UIRuneItemInfo> ownRunes = m_infoProvider.GetOwnRuneItems ();
		SetLabelSets (m_infoProvider.GetCurrentSets ());

		if (slotItems != null) {
			for (int i = 0; i < slotItems.Length; i++) {
				UISlotRuneItem slot = slotItems [i];
				UIRuneItemInfo info = null;
				if (ownRunes != null && slot != null) {
					foreach (UIRuneItemInfo runeItem in ownRunes) {
						if (runeItem.slotIndex == slot.slotIndex) {
							info = runeItem;
							break;
						}
					}
				}
				
				if (slot != null) {
					slot.SetSelectValue (false);
					slot.SetContent (info);
				}
				if (slotShapeMenus != null && slotShapeMenus.Length > i) {
					UIRuneMenuItem menuBC = slotShapeMenus [i];
					if (menuBC != null) {
						NGUITools.SetActive (menuBC.gameObject, info == null);
					}
				}
			}
		}
	}
	
	
	/// <summary>
	/// Does nothing without a provider. It shows the menu unless both a set and a slot are
	/// recorded, and closes the remove confirm panel.
	/// </summary>
	public void SetContent ()
	{
		if (m_infoProvider == null) {
			return;	
		}
		SetOwnRunes ();
		if (m_setStr == string.Empty || m_slot == 0) {
			ShowMenu ();
		}
		if (removeConfirm != null) {
			NGUITools.SetActive (removeConfirm.gameObject, false);
		}
	}
	
		
	/// <summary>
	/// Rebuilds one menu item per set definition. Layout runs through Invoke with zero delay, so it
	/// happens on a later frame rather than inside this call.
	/// </summary>
	private void CreateMenuItems (ICollection<UIRuneSetInfo> setDefs)
	{
		if (gridMenus == null) {
			return;
		}
		OUtility.ClearChildren (gridMenus.transform);
		if (setDefs != null) {
			foreach (UIRuneSetInfo setDef in setDefs) {
				CreateUIMenuItem (setDef, runeMenuItemPrefab, gridMenus.gameObject);
			}
		}
		Invoke ("FilterAndSortMenuItems", 0.0f);
	}
	
	/// <summary>
	/// Enables and repositions the menu grid and resets its scroll view to the start.
	/// </summary>
	private void FilterAndSortMenuItems ()
	{
		if (gridMenus == null) {
			return;
		}
		
		gridMenus.enabled = true;
		gridMenus.Reposition ();
		if (scrollViewMenus != null) {
			scrollViewMenus.ResetPosition ();
		}
	}
	/// <summary>
	/// Names the instance after the prefab and fills it if it has a UIRuneMenuItem; returns null
	/// only when no prefab is set.
	/// </summary>
	private GameObject CreateUIMenuItem (UIRuneSetInfo setDef, GameObject prefab, GameObject root)
	{
		if (prefab == null) {
			return null;	
		}
		GameObject childObj = NGUITools.AddChild (root, prefab);
		childObj.name = prefab.name;
		UIRuneMenuItem child = childObj.GetComponent<UIRuneMenuItem> ();
		if (child != null) {
			child.SetContent (setDef);
		}
		return childObj;
	}
	
	/// <summary>
	/// Opens the list for one slot, titled with a key built from the number; for example, slot 3
	/// reads RUNE/SLOT_3_NAME. The title and state change before the provider check.
	/// </summary>
	private void HandleMenuItemClick (int slot)
	{
		if (runeSetName != null) {
			runeSetName.text = UIUtility.GetLocal ("RUNE/SLOT_" + slot+"_NAME", false);
		}
		
		m_setStr = string.Empty;
		m_slot = slot;
		if (m_infoProvider == null) {
			Debug.LogError ("UIHeroRunesPanel.HandleMenuItemClick infoProvider is null");
			return;	
		}
		ICollection<UIRuneItemInfo> runeItems = m_infoProvider.GetRuneItemsBySlot (slot);
		ShowRuneListItem (runeItems);
		m_inShapeMenu = false;
	}
	
	/// <summary>
	/// Opens the list for a set category if ButtonMgr allows it. The title key upper-cases the set
	/// name, so "abc" gives RUNE/ABC_NAME.
	/// </summary>
	private void HandleMenuItemClick (string setStr)
	{
		if (!ButtonMgr.Instance.NotifyButtonActivate ("RuneCategory_" + setStr)) {
			return;
		}
		if (runeSetName != null) {
			runeSetName.text = UIUtility.GetLocal ("RUNE/"+setStr.ToUpper()+"_NAME", false);
		}
		
		m_setStr = setStr;
		m_slot = 0;
		if (m_infoProvider == null) {
			Debug.LogError ("UIHeroRunesPanel.HandleMenuItemClick infoProvider is null");
			return;	
		}
		ICollection<UIRuneItemInfo> runeItems = m_infoProvider.GetRuneItems (setStr);
		ShowRuneListItem (runeItems);
		m_inShapeMenu = false;
	}

	/// <summary>
	/// Switches from the menu view to the list view and rebuilds the rune rows, deferring layout
	/// the same way as the menu.
	/// </summary>
	private void ShowRuneListItem (ICollection<UIRuneItemInfo> runeItems)
	{
		if (panelMenus != null) {
			NGUITools.SetActive (panelMenus.gameObject, false);
		}
		if (panelRunes != null) {
			NGUITools.SetActive (panelRunes.gameObject, true);
		}
		if (gridRunes == null) {
			return;
		}
		OUtility.ClearChildren (gridRunes.transform);

		if (runeItems != null) {
			foreach (UIRuneItemInfo runeItem in runeItems) {
				CreateUIRuneListItem (runeItem, runeListItemPrefab, gridRunes.gameObject);
			}
		}
		Invoke ("FilterAndSortListItems", 0.0f);
	}
	
	private void FilterAndSortListItems ()
	{
		if (gridRunes == null) {
			return;
		}
		
		gridRunes.Reposition ();
		if (scrollViewRunes != null) {
			scrollViewRunes.ResetPosition ();
		}
	}
	
	/// <summary>
	/// Same pattern as CreateUIMenuItem, but filling a UIRuneListItem.
	/// </summary>
	private GameObject CreateUIRuneListItem (UIRuneItemInfo runeItem, GameObject prefab, GameObject root)
	{
		if (prefab == null) {
			return null;	
		}
		GameObject childObj = NGUITools.AddChild (root, prefab);
		childObj.name = prefab.name;
		UIRuneListItem child = childObj.GetComponent<UIRuneListItem> ();
		if (child != null) {
			child.SetContent (runeItem);
		}
		return childObj;
	}
}
