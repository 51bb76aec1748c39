/*
 * Runs a store screen from a UIStoreInfo handed in through PassbyObject. SetInfo subscribes to the
 * model's onItemUpdated, fills the title, description, refresh and leave rows, and builds one row
 * per item, keyed by item id in m_itemDict. The refresh and item buttons open confirmation dialogs
 * whose callbacks forward to the model's refreshClickedCallback and itemClickedCallback, and the
 * model answers through onItemUpdated, which reconciles the rows by id. Resource updates recolour
 * the refresh cost and refresh the rows, a GameTimer closes the screen when the keep time runs
 * out, and a typewriter tips panel appears shortly after enabling.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class GameScreenStore : MonoBehaviour, IGameResourceUpdate, IGameScreen
{
    public UIGameResourcePanel resPanel;
    /// <summary>
    /// Each entry is hidden by SetCurrencyResView without a null check, so every slot must be
    /// assigned.
    /// </summary>
    public Transform[] resInfos;
    public UIGrid resRoot;
    public Transform emptyRoot;

    public UILabel description;
    public UILabel labelTitle;

    public UILabel labelRefreshTime;

    public UIButton buttonRefresh;
    public UILabel labelRefreshCost;
    /// <summary>
    /// Used on labelRefreshCost while the local player's gems are below the refresh cost; otherwise
    /// the colour captured in Awake is restored.
    /// </summary>
    public Color refreshCostColorUnaffordable = Color.red;
    public UITable tableRefreshCost;

    public Transform refreshRoot;
    public Transform leaveRoot;

    public UILabel labelLeaveTime;
    public UIButton buttonClose;
    public UIScrollView scrollView;

    public UIGrid itemGrid;
    public GameObject itemPrefabStone;
    public GameObject itemPrefabNull;

    public Transform updatingRoot;

    /// <summary>
    /// The current store model. Most handlers dereference it without a null check, so they rely on
    /// SetInfo having run first.
    /// </summary>
    private UIStoreInfo m_info;
    /// <summary>
    /// Item rows keyed by item id. CreateItem keeps at most one row per id, and HandleOnItemUpdated
    /// uses this map to update, create or delete rows.
    /// </summary>
    private Dictionary<string, UIStoreItem> m_itemDict = new Dictionary<string, UIStoreItem>();

    /// <summary>
    /// Leave countdown, ticked from Update. It is null when the store has no keep time or once the
    /// countdown has reached zero.
    /// </summary>
    private GameTimer m_timer;
    private Color m_refreshCostColorNormal = Color.white;

    public Transform tipsPanel;
    public UILabel tipsLabel;
    public TypewriterEffect tipsLabelEffect;
    public Transform tipsMask;
    /// <summary>
    /// Set once the typewriter finishes, and reset by ShowStoreTips. It decides whether a tap on
    /// the mask hides the tips or completes the text.
    /// </summary>
    private bool m_tipsEndWork;

    // Use this for initialization
    protected virtual void Awake()
    {
        // Captures the designed label colour before UpdateRefreshCost can recolour it, so the
        // affordable state can be restored later.
        if (labelRefreshCost != null)
        {
            m_refreshCostColorNormal = labelRefreshCost.color;
        }
    }

    protected virtual void Start()
    {
        if (buttonClose != null)
        {
            EventDelegate.Add(buttonClose.onClick, HandleOnButtonCloseClick);
        }
        if (buttonRefresh != null)
        {
            EventDelegate.Add(buttonRefresh.onClick, HandleOnButtonRefreshClick);
        }

        if (tipsLabelEffect != null)
        {
            EventDelegate.Add(tipsLabelEffect.onFinished, HandleTipsLabelEndWork);
        }
        if (tipsMask != null)
        {
            // AddMissingComponent reuses an existing UIEventTrigger, so the mask ends up with a
            // single trigger.
            var eventTrigger = NGUITools.AddMissingComponent<UIEventTrigger>(tipsMask.gameObject);

            EventDelegate.Add(eventTrigger.onClick, HandleTapTipsLabel);
        }
    }

    void OnEnable()
    {
        // The call is delayed by 0.2 s and made by method name. ShowStoreTips returns at once if
        // no store info has been set by then.
        Invoke("ShowStoreTips", 0.2f);
    }

    void OnDisable()
    {
        if (GameCore.IsQuiting) return;
    }

    private void HandleOnButtonCloseClick()
    {
        if (m_info != null)
        {
            m_info.turnBack();
        }
    }

    /// <summary>
    /// Only opens the dialog; the refresh itself happens in HandleOnRefreshConfirmed. The localised
    /// message receives the cost as argument 0 and the refreshed count as argument 1.
    /// </summary>
    private void HandleOnButtonRefreshClick()
    {
        var refreshConfirmationInfo = new UIStoreRefreshConfirmationInfo();
        refreshConfirmationInfo.cost = m_info.refreshCost;
        refreshConfirmationInfo.content = string.Format(UIUtility.GetLocal("STORE/REFRESH_CONFIRMATION_MSG"), m_info.refreshCost, m_info.refreshedCount);
        refreshConfirmationInfo.needLoc = false;
        refreshConfirmationInfo.costIcon = UIUtility.GetGemIcon();
        refreshConfirmationInfo.title = UIUtility.GetLocal("STORE/REFRESH_TITLE");
        refreshConfirmationInfo.confirmCallback = HandleOnRefreshConfirmed;
        GameUI.OpenDialog("StoreRefreshConfirmation", refreshConfirmationInfo, "dialog_store_btn_fresh");
    }

    private void HandleOnRefreshConfirmed()
    {
        if (m_info.refreshClickedCallback != null)
        {
            m_info.refreshClickedCallback();

            // Puts the screen into a waiting state: the placeholder time is shown, all rows are
            // destroyed and the updating indicator appears until HandleOnItemUpdated rebuilds the
            // rows and hides it.
            UpdateRefreshTime(DateTime.MinValue);
            ClearItems();

            if (updatingRoot != null)
            {
                NGUITools.SetActive(updatingRoot.gameObject, true);
            }
        }
    }

    /// <summary>
    /// A single shared handler serves every row button. UIButton.current identifies the clicked row
    /// while onClick is being dispatched.
    /// </summary>
    private void HandleOnButtonItemClick()
    {
        var itemComp = UIButton.current.GetComponent<UIStoreItem>();
        if (itemComp == null)
        {
            return;
        }

        var itemInfo = itemComp.Info;
        if (itemInfo == null)
        {
            return;
        }

        // An exact type comparison: placeholder items get an error message instead of a purchase
        // dialog.
        if (itemInfo.GetType() == typeof(UIStoreItemInfoNull))
        {
            GameUI.Message(I2.Loc.ScriptLocalization.Get("STORE/ITEM_UNKNOWN"), GameUI.MessageType.Error);
            return;
        }

        if (m_info.itemClickedCallback == null)
        {
            // Shouldn't happen.
            return;
        }

        // The purchase waits for the dialog, which passes the item back to
        // HandleOnItemPurchaseConfirmed and from there to the store's callback.
        var confirmationInfo = new UIStoreConfirmationInfo();
        confirmationInfo.item = itemInfo;
        confirmationInfo.currencyType = itemInfo.currencyType;
        confirmationInfo.confirmCallback = HandleOnItemPurchaseConfirmed;
        GameUI.OpenDialog("StoreConfirmation", confirmationInfo, "dialog_store_item_click");
    }

    private void HandleOnItemPurchaseConfirmed(UIStoreItemInfo item)
    {
        m_info.itemClickedCallback(item);
    }

    /// <summary>
    /// Reconciles rows with m_info.items by id. New ids get a row, known ids are updated in place,
    /// and ids that are no longer listed are removed. Null items and items without an id are
    /// skipped. The refresh flag only selects the refreshed sound.
    /// </summary>
    private void HandleOnItemUpdated(bool refresh)
    {
        var items = m_info.items;
        var liveIds = new HashSet<string>();
        foreach (var item in items)
        {
            if (item == null || string.IsNullOrEmpty(item.id))
            {
                continue;
            }
            liveIds.Add(item.id);
            UIStoreItem itemComp;
            // A stored row that has been destroyed compares equal to null under Unity's object
            // equality, so it is recreated instead of updated.
            if (!m_itemDict.TryGetValue(item.id, out itemComp) || itemComp == null)
            {
                itemComp = CreateItem(itemGrid.transform, item);
            }
            else
            {
                itemComp.SetInfo(item, item.currencyType);
            }
        }
        // Rows whose ids are gone from the list are removed, and the empty marker follows the
        // count.
        var staleIds = new List<string>();
        // Ids are collected first because entries cannot be removed from the dictionary while it
        // is being enumerated.
        foreach (var kPair in m_itemDict)
        {
            if (!liveIds.Contains(kPair.Key))
            {
                staleIds.Add(kPair.Key);
            }
        }
        foreach (var staleId in staleIds)
        {
            var staleRow = m_itemDict[staleId];
            if (staleRow != null)
            {
                DestroyImmediate(staleRow.gameObject);
            }
            m_itemDict.Remove(staleId);
        }
        // Example: rows for ids a, b and c with items [b, d] leave b updated, d created, and a and
        // c destroyed.
        SetEmtpyShop(items.Count == 0);
        UpdateRefreshCost();
        UpdateRefreshTime(m_info.autoRefreshTime);

        // A positive keepTime restarts the countdown from the full keep time on every update.
        // Otherwise the running timer, if any, continues.
        if (m_info.keepTime > 0)
        {
            m_timer = new GameTimer(m_info.keepTime, 1f);
            UpdateTime();
        }

        if (updatingRoot != null)
        {
            NGUITools.SetActive(updatingRoot.gameObject, false);
        }

        ScheduleReposition();

        if(refresh)
        {
            SoundMgr.PlayUISound("store_refreshed");
        }
    }


    void Update()
    {
        // UpdateTime runs only on the frames for which m_timer.Update() returns true.
        if (m_timer != null && m_timer.Update())
        {
            UpdateTime();
        }
    }

    private void UpdateTime()
    {
        if (m_timer == null)
        {
            return;
        }
        float remaining = m_timer.Remaining;
        if (labelLeaveTime != null)
        {
            labelLeaveTime.text = OUtility.GetFriendlyTimeString(remaining);
        }

        // The timer is dropped before closing, so the close request is made only once.
        if (remaining == 0)
        {
            m_timer = null;
            HandleOnButtonCloseClick();
        }
    }

    /// <summary>
    /// The onItemUpdated subscription moves only when the model changes, so passing the same model
    /// again does not add a second handler.
    /// </summary>
    protected virtual void SetInfo(UIStoreInfo info)
    {
        if (m_info != info)
        {
            if (m_info != null)
            {
                m_info.onItemUpdated -= HandleOnItemUpdated;
            }
            if (info != null)
            {
                info.onItemUpdated += HandleOnItemUpdated;
            }
        }

        if (info == null)
        {
            return;
        }
        m_info = info;

        // title & site desc
        if (description != null)
        {
            // Localisation keys are built from the upper-cased store name; for example, a name of
            // "weapons" reads STORE/DESC_WEAPONS.
            description.text = UIUtility.GetLocal("STORE/DESC_" + info.name.ToUpper());
        }

        if (labelTitle != null)
        {
            UIUtility.SetLocal(labelTitle, "STORE/TITLE_"+info.name.ToUpper());
        }

        // refresh time
        var resStore = info.resStore;
        // The refresh row shows only for manually refreshable stores, and the leave row only when
        // the resource record has a keep time.
        if (refreshRoot != null)
        {
            NGUITools.SetActive(refreshRoot.gameObject, resStore.manualRefreshable);
        }
        if (leaveRoot != null)
        {
            NGUITools.SetActive(leaveRoot.gameObject, resStore.keepTime > 0);
        }

        // Refresh time and cost are filled here only when the store is both manually and
        // automatically refreshable.
        if (resStore.manualRefreshable && resStore.autoRefreshable)
        {
            UpdateRefreshTime(info.autoRefreshTime);

            if (resStore.manualRefreshable)
            {
                UpdateRefreshCost();
            }
        }

        // leave time; a store with none does not keep the countdown of the store shown before
        m_timer = null;
        if (info.keepTime > 0)
        {
            m_timer = new GameTimer(info.keepTime, 1f);
            UpdateTime();
        }

        // CreateItems clears the old rows first, so rows from different stores never mix.
        CreateItems(info.items);

        if (updatingRoot != null)
        {
            // A null item list means the data is not loaded yet. The indicator stays visible until
            // HandleOnItemUpdated hides it.
            NGUITools.SetActive(updatingRoot.gameObject, info.items == null);
        }

        SetCurrencyResView();

        // The merchant model is shown at ui3DCharacterAngle when the resource record names a
        // prefab; otherwise the character's texture is hidden.
        var char3d = GetComponent<UI3DCharacter>();
        if (char3d != null)
        {
            if (info.resStore != null && !string.IsNullOrEmpty(info.resStore.merchantPrefab))
            {
                char3d.SetModel(info.resStore.merchantPrefab, ui3DCharacterAngle);
            }
            else if (char3d.uiTexture != null)
            {
                NGUITools.SetActive(char3d.uiTexture.gameObject, false);
            }
        }
    }

    /// <summary>
    /// Hides every resInfos entry, then shows the parent object of the store's own currency value,
    /// and shows gems and gold for any store. Without resPanel, everything stays hidden.
    /// </summary>
    private void SetCurrencyResView()
    {
        foreach (var resInfo in resInfos)
        {
            NGUITools.SetActive(resInfo.gameObject, false);
        }

        if (resPanel == null)
        {
            return;
        }

        // Store names not listed here show only gems and gold.
        switch (m_info.resStore.storeName)
        {
            case "PvPTriggerMerchant":
            case "BattleStore":
                if (resPanel.PvpValue != null && resPanel.PvpValue.transform.parent != null)
                    NGUITools.SetActive(resPanel.PvpValue.transform.parent.gameObject, true);
                break;
            case "ChampionStore":
                if (resPanel.TocValue != null && resPanel.TocValue.transform.parent != null)
                    NGUITools.SetActive(resPanel.TocValue.transform.parent.gameObject, true);
                break;
            case "AllianceStore":
                if (resPanel.AllianceValue != null && resPanel.AllianceValue.transform.parent != null)
                    NGUITools.SetActive(resPanel.AllianceValue.transform.parent.gameObject, true);
                break;
        }

        if (resPanel.gemValue != null && resPanel.gemValue.transform.parent != null)
            NGUITools.SetActive(resPanel.gemValue.transform.parent.gameObject, true);

        if (resPanel.goldValue != null && resPanel.goldValue.transform.parent != null)
            NGUITools.SetActive(resPanel.goldValue.transform.parent.gameObject, true);

        // The grid is enabled and re-laid out after the visibility changes.
        if (resRoot != null)
        {
            resRoot.enabled = true;
            resRoot.Reposition();
        }
    }

    private void UpdateRefreshTime(DateTime refreshTime)
    {
        if (labelRefreshTime != null)
        {
            // DateTime.MinValue marks an unknown time and shows a placeholder.
            // HandleOnRefreshConfirmed passes it while new items are awaited.
            if (refreshTime == DateTime.MinValue)
            {
                labelRefreshTime.text = "   <N/A>   ";
            }
            else
            {
                labelRefreshTime.text = OUtility.DateTimeToString(refreshTime);
            }
        }
    }

    private void UpdateRefreshCost()
    {
        if(m_info==null)
        {
            return;
        }
        
        // Inclusive comparison. For example, 40 gems against a cost of 50 gives the unaffordable
        // colour and a disabled button, while exactly 50 gems is enough.
        var canRefresh = PlayerMgr.Instance.GetLocalPlayer().gemCurrency >= m_info.refreshCost;
        if (labelRefreshCost != null)
        {
            labelRefreshCost.color = canRefresh ? m_refreshCostColorNormal : refreshCostColorUnaffordable;
            labelRefreshCost.text = m_info.refreshCost.ToString();
            if (tableRefreshCost != null)
            {
                tableRefreshCost.Reposition();
            }
        }
        if (buttonRefresh != null)
        {
            buttonRefresh.isEnabled = canRefresh;
        }
    }

    private void ClearItems()
    {
        if (itemGrid == null)
        {
            return;
        }
        // The dictionary and the child rows are emptied together, so no id is left pointing at a
        // destroyed row.
        m_itemDict.Clear();
        OUtility.ClearChildren(itemGrid.transform);
    }

    private void SetEmtpyShop(bool value)
    {
        if (emptyRoot != null)
        {
            NGUITools.SetActive(emptyRoot.gameObject, value);
        }
    }


    private void CreateItems(IList<UIStoreItemInfo> items)
    {
        if (itemGrid == null)
        {
            return;
        }
        ClearItems();

        // An empty or null list leaves the grid cleared and returns before the empty marker is
        // touched. The marker is hidden only when there are items.
        if (items == null || items.Count == 0)
        {
            return;
        }

        SetEmtpyShop(false);

        foreach (var item in items)
        {
            CreateItem(itemGrid.transform, item);
        }

        ScheduleReposition();
    }

    /// <summary>
    /// Returns null for placeholder infos and makes no row for them. A new row gets drag forwarding
    /// to scrollView and the shared click handler. If the id already has a row, that row is
    /// destroyed, so a duplicate id in one list leaves only its last row.
    /// </summary>
    protected UIStoreItem CreateItem(Transform root, UIStoreItemInfo item)
    {
        var itemPrefab = GetItemPrefab(item);
        if (itemPrefab == null)
        {
            return null;
        }

        GameObject itemObj = NGUITools.AddChild(root.gameObject, itemPrefab);

        var itemCpt = itemObj.GetComponent<UIStoreItem>();
        if (itemCpt != null)
        {
            itemCpt.SetInfo(item, item.currencyType);
        }

        // UICenterOnChild.OnDrag requires draggable parent
        var dragScrollView = itemObj.GetComponent<UIDragScrollView>();
        if (dragScrollView == null)
        {
            dragScrollView = itemObj.AddComponent<UIDragScrollView>();
        }
        dragScrollView.scrollView = scrollView;

        var btn = itemCpt.GetComponent<UIButton>();
        if (btn != null)
        {
            EventDelegate.Add(btn.onClick, HandleOnButtonItemClick);
        }

        UIStoreItem prevItem;
        if (m_itemDict.TryGetValue(item.id, out prevItem))
        {
            if (prevItem != null)
            {
                DestroyImmediate(prevItem.gameObject);
            }
            m_itemDict.Remove(item.id);
        }
        m_itemDict.Add(item.id, itemCpt);

        return itemCpt;
    }

    private GameObject GetItemPrefab(UIStoreItemInfo item)
    {
        // Exact type check: only UIStoreItemInfoNull yields no prefab; every other info uses
        // itemPrefabStone.
        var type = item.GetType();
        if (type == typeof(UIStoreItemInfoNull))
        {
            return null;
        }
        return itemPrefabStone;
    }

    /// <summary>
    /// Several calls before the zero-delay Invoke fires collapse into a single Reposition, which
    /// then lays out every row added in the meantime.
    /// </summary>
    protected void ScheduleReposition()
    {
        if (IsInvoking("Reposition"))
        {
            return;
        }
        Invoke("Reposition", 0f);
    }

    void Reposition()
    {
        // The grid is laid out before the scroll view is reset, so the reset sees the final row
        // positions.
        if (itemGrid != null)
            itemGrid.Reposition();
        if(scrollView != null)
            scrollView.ResetPosition();
    }

    /// <summary>
    /// PassbyObject passes isInit as true, which skips the row refresh because the rows were just
    /// built. Later resource updates refresh each row and re-check whether the refresh is
    /// affordable.
    /// </summary>
    void SetResource(bool isInit = false)
    {
        if (resPanel != null)
        {
            resPanel.SetResource(isInit);
        }

        UpdateRefreshCost();

        if (!isInit)
        {
            foreach (var kPair in m_itemDict)
            {
                var item = kPair.Value;
                if (item == null)
                    continue;
                item.Refresh();
            }
        }
    }



    /// <summary>
    /// Shows the panel, plays the store's sound, sets the text from the store name and restarts the
    /// typewriter. Clearing m_tipsEndWork makes the first tap complete the text instead of closing
    /// it.
    /// </summary>
    void ShowStoreTips()
    {
        if (m_info == null)
        {
            return;
        }

        if (tipsPanel != null)
        {
            NGUITools.SetActive(tipsPanel.gameObject, true);
        }

        if (m_info.resStore != null)
        {
            SoundMgr.Play(m_info.resStore.soundAction);
        }

        if (tipsLabel != null)
        {
            tipsLabel.text = UIUtility.GetLocal("STORE/OPEN_TIPS_"+m_info.name.ToUpper());
        }

        if (tipsLabelEffect != null)
        {
            tipsLabelEffect.ResetToBeginning();
        }

        m_tipsEndWork = false;
    }

    void HandleTipsLabelEndWork()
    {
        m_tipsEndWork = true;
    }

    /// <summary>
    /// Two-stage tap: while the text is typing, a tap completes it; once HandleTipsLabelEndWork has
    /// run, the next tap hides the panel.
    /// </summary>
    void HandleTapTipsLabel()
    {
        if (m_tipsEndWork)
        {
            if (tipsPanel != null)
            {
                NGUITools.SetActive(tipsPanel.gameObject, false);
            }
            return;
        }
        if (tipsLabelEffect != null)
        {
            tipsLabelEffect.Finish();
        }
    }

    #region IGameScreen

    public virtual object PassbyObject
    {
        set
        {
            // Values that are not a UIStoreInfo are logged and ignored. SetInfo runs before
            // SetResource, so the refresh cost uses the new model.
            var info = value as UIStoreInfo;
            if (info == null)
            {
                Debug.LogError("Passby of dialog \"Redeem\" should be UIRedeemInfo");
                return;
            }
            SetInfo(info);
            SetResource(true);
        }
    }

    public virtual void OnVisibleWithoutTransition()
    {
    }

    public virtual bool BeginTransitionIn()
    {
        return false;
    }

    public virtual bool BeginTransitionOut()
    {
        return false;
    }

    #endregion


    public void HandleResourceUpdate()
    {
        // Updates that arrive while the screen is inactive are dropped and not replayed.
        if (!isActiveAndEnabled)
        {
            return;
        }
        SetResource(false);
    }


    /// <summary>
    /// The angle passed to the merchant model in SetInfo.
    /// </summary>
    public float ui3DCharacterAngle = -30f;
}
