/*
 * Runs the armory screen, which shows a grid of armory list items and hosts a model viewer.
 * Assigning PassbyObject moves the event subscriptions to the new city info provider, resets the
 * pooled item list and empties the grid, so the list and the grid children start out matching.
 * OnEnable saves the scene's ambient light once, turns it black, and hides the city camera and
 * HUD. OnDisable undoes all of this, but only while GameUI is visible. UpdateItems reuses pooled
 * list items, grows the pool when needed, and defers the grid layout with a zero-delay Invoke.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using net.velmevel.proto;

public class GameScreenArmory : MonoBehaviour, IGameScreen, IModelViewerHost
{
    public UILabel labelTitle;
    public UIButton buttonBack;
    public UILabel labelTablets;

    public GameObject itemPrefab;
    public UIGrid gridItems;
    public UIScrollView scrollView;
    public ModelViewerHostHelper viewerHost;

    /// <summary>
    /// Filled once in Start from the soldier info for the filter in effect at that moment; later
    /// filter changes do not update it.
    /// </summary>
    string m_troopPrefabName;

    private ICityInfoProvider m_infoProvider;
    private List<UIArmoryListItem> m_listItems;
    private Color m_ambientLightColor;
    /// <summary>
    /// Makes sure the real ambient light is saved only once per enable/disable cycle. Without it, a
    /// second OnEnable would save the black color this screen applies.
    /// </summary>
    private bool m_ambientLightSaved = false;

	/// <summary>
	/// Starts as infantry and is changed only by OnTabFilterChanged.
	/// </summary>
	UnitType m_filter = UnitType.INFANTRY;

    public object PassbyObject
    {
        set
        {
            // Detaches from the previous provider first, so a reassigned screen does not receive
            // events from both providers or register the same handlers twice.
            if (m_infoProvider != null) {
                m_infoProvider.onPlayerItemChanged -= HandlePlayerItemChanged;
                m_infoProvider.onBuildingStatusChanged -= HandleBuildingStatusChanged;
            }
            m_infoProvider = value as ICityInfoProvider;
            // A value that does not implement ICityInfoProvider leaves m_infoProvider null, with
            // the old provider already detached, and skips the list and grid reset.
            if (m_infoProvider == null)
            {
                Debug.LogError("Passby of screen \"Armory\" should implement ICityInfoProvider");
                return;
            }

            m_infoProvider.onPlayerItemChanged += HandlePlayerItemChanged;
            m_infoProvider.onBuildingStatusChanged += HandleBuildingStatusChanged;

            // The pool list and the grid's children are reset together because UpdateItems indexes
            // the pool and CreateItem names children by their count.
            m_listItems = new List<UIArmoryListItem>();

            OUtility.ClearChildren(gridItems.transform);
            SetContent();
        }
    }

	void Start () {
        SoldierInfo info = SoldierInfo.Instance.GetSoldierInfo(m_filter);
        if (info != null)
        {
            m_troopPrefabName = info.m_troopPrefab;
        }

        if (buttonBack != null)
        {
            EventDelegate.Add(buttonBack.onClick, OnButtonCloseClicked);
        }
	}

    void OnEnable()
    {
        if (!m_ambientLightSaved)
        {
            m_ambientLightColor = RenderSettings.ambientLight;
            m_ambientLightSaved = true;
        }
        RenderSettings.ambientLight = Color.black;
        if (CityCamera.Instance != null)
        {
            CityCamera.Instance.IsCameraEnabled = false;
        }
        if (HUDRoot.go != null)
        {
            NGUITools.SetActive(HUDRoot.go, false);
        }
    }

    void OnDisable()
    {
        // When GameUI is not visible, the early return leaves the subscriptions, the black ambient
        // light, the disabled camera and the hidden HUD exactly as they are.
        if (!GameUI.IsVisible)
            return;

        if (m_infoProvider != null)
        {
            m_infoProvider.onBuildingStatusChanged -= HandleBuildingStatusChanged;
            m_infoProvider.onPlayerItemChanged -= HandlePlayerItemChanged;
            m_infoProvider = null;
        }

        if (!GameCore.IsQuiting)
        {
        }

        GameUI.CloseDialog("ArmoryItem");

        RenderSettings.ambientLight = m_ambientLightColor;
        // Clearing the flag lets the next OnEnable save the ambient light again.
        m_ambientLightSaved = false;
        if (CityCamera.Instance != null)
        {
            CityCamera.Instance.IsCameraEnabled = true;
        }
        if (HUDRoot.go != null)
        {
            NGUITools.SetActive(HUDRoot.go, true);
        }
    }

    void HandlePlayerItemChanged(string itemID)
    {
        if (m_infoProvider == null)
            return;
    }

    void HandleBuildingStatusChanged(BuildingType type)
    {

    }

    public void OnButtonCloseClicked()
    {
        GameUI.SwitchScreen("Manor", true, false, "screen_armory_btn_back");
    }

    void SetContent()
    {
        if (m_infoProvider == null)
            return;
    }

    void FilterAndSortItems()
    {
        if (gridItems != null)
        {
            gridItems.Reposition();
        }

        if (scrollView != null)
        {
            scrollView.ResetPosition();
        }
    }

    void UpdateItems(ICollection<UIArmoryItemInfo> items)
    {
        if (gridItems == null)
            return;

        // The pool only grows and is never trimmed. For example, with 3 pooled items and 5 infos,
        // two items are created.
        while (m_listItems.Count < items.Count)
        {
            CreateItem();
        }

        // Items past the data are hidden, not destroyed. With 5 pooled items and 3 infos, indices
        // 0–2 are shown and filled, and indices 3–4 are deactivated. A null info also hides its
        // slot.
        for (int i = 0; i < m_listItems.Count; i++)
        {
            UIArmoryListItem uiListItem = m_listItems[i];
            if ((uiListItem == null))
            {
                continue;
            }

            if (i < items.Count)
            {
                // Indexing goes through a cast to List, so callers pass a List<UIArmoryItemInfo>.
                UIArmoryItemInfo item = (items as List<UIArmoryItemInfo>)[i];
                if (item != null)
                {
                    NGUITools.SetActive(uiListItem.gameObject, true);
                    uiListItem.SetInfo(item);
                    continue;
                }
            }

            NGUITools.SetActive(uiListItem.gameObject, false);

        }

        // Repositioning is deferred with a zero-delay Invoke instead of being called directly, so
        // the grid is laid out after this update rather than in the middle of it.
        Invoke("FilterAndSortItems", 0);
    }

    void CreateItem()
    {
        if (gridItems == null)
            return;

        if (itemPrefab == null)
            return;

        GameObject armoryItem = NGUITools.AddChild(gridItems.gameObject, itemPrefab);
        // childCount - 1 is the index of the child just added, so the first pooled item is named
        // armory_item_0.
        armoryItem.name = "armory_item_" + (gridItems.transform.childCount - 1);

        // If the prefab has no UIArmoryListItem, a null is stored here, and UpdateItems skips null
        // entries.
        m_listItems.Add(armoryItem.GetComponent<UIArmoryListItem>());
    }

    /// <summary>
    /// Unlike CreateItem, this adds a new child that is not pooled, and names it after the item.
    /// </summary>
    void UpdateItem(UIArmoryItemInfo armoryItem)
    {
        if (itemPrefab == null)
        { 
            return;
        }

        GameObject obj = NGUITools.AddChild(gridItems.gameObject, itemPrefab);
        obj.name = "armory_item_" + armoryItem.name;

        UIArmoryListItem uiListItem = obj.GetComponent<UIArmoryListItem>();
        if (uiListItem != null)
        {
            uiListItem.SetInfo(armoryItem);
        }
    }
 
    /// <summary>
    /// Keeps the mount and model of equipped items only. Four items with two equipped yield two
    /// parts.
    /// </summary>
    ICollection<AssemblePartInfo> GetEquipments(ICollection<UIArmoryItemInfo> items)
    {
        List<AssemblePartInfo> parts = new List<AssemblePartInfo>();
        foreach (UIArmoryItemInfo item in items)
        {
            if (item.equipped)
            {
                parts.Add(new AssemblePartInfo(item.mount, item.model));
            }
        }
        return parts;
    }

    /// <summary>
    /// Strings other than the three tab names keep the current filter. The ArmoryItem dialog is
    /// closed in every case.
    /// </summary>
    void OnTabFilterChanged(string filter)
    {

        switch (filter)
        {
            case "infantry":
                m_filter = UnitType.INFANTRY;
                break;

            case "archers":
                m_filter = UnitType.ARCHER;
                break;

            case "cavalry":
                m_filter = UnitType.CAVALRY;
                break;
            default:
                break;
        }
        GameUI.CloseDialog("ArmoryItem");
    }

    void OnButtonSelectClicked(string id)
    {
    }

    void HandleOnArmoryItemClose(string dialogName, string arg2)
    {
		// The handler removes itself, so each subscription reacts to a single dialog close.
		GameUI.OnDialogClosed -= HandleOnArmoryItemClose;
        NGUITools.SetActive(gridItems.gameObject, true);
    }

    #region IGameScreen

    public void OnVisibleWithoutTransition()
    {
    }

    public bool BeginTransitionIn()
    {
        return false;
    }

    public bool BeginTransitionOut()
    {
        return false;
    }

    public void SetupViewport(UIViewport viewport, out bool fullscreen) {
        viewerHost.SetupViewport(viewport, out fullscreen);
    }
    #endregion
}
