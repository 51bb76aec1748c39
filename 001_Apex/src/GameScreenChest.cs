/*
 * Runs the treasure-room chest screen: a ring of chest panels, a shared 3D platform, and a small
 * state machine that orders focusing and opening. A provider arrives through PassbyObject, which
 * subscribes to its open-completed event and fills the panels and the platform. Clicking open
 * first focuses the chest. This rotates the panel ring so the chest sits in slot 0 and asks the
 * platform to turn. When the platform calls back OnFocusEnd, a pending open count fires Open,
 * which fades the panel out and starts the platform's open animation. The platform's onOpenTrigger
 * then plays a sound, and one second later RealOpenChest asks the provider to open the chests and
 * returns to Idle; on success the screen switches to ChestOpen.
 */
using UnityEngine;
using Stateless;
using System.Collections.Generic;
using System;

//------------------------------------------------------------------------
// 宝箱(藏宝室)界面
//------------------------------------------------------------------------
public class GameScreenChest : MonoBehaviour, IGameScreen
{
    #region 内部状态机

    /// <summary>
    /// Openning is entered only through the Open trigger, and its entry action starts the open
    /// sequence.
    /// </summary>
    public enum State
    {
        Idle,
        Focusing,
        Openning
    }
    public enum Trigger
    {
        Focus,
        Open,
        EndFocus,
        Exit
    }
    #endregion

    #region 外部对象
    public UIButton buttonReturn;
    public UIGameResourcePanel resPanel;
    public UIChestPanel[] chestPanels;
    public Transform topLeft;
    public Transform buttomRight;
    public Animator animCtrl;

    /// <summary>
    /// Extra panel that mirrors the focused chest; it is set on each successful OnFocus.
    /// </summary>
    public UIChestPanel followCurrent;
    #endregion

    #region 内部属性
    private IChestInfoProvider m_infoProvider;

    // 当前焦点处的宝箱
    private UIChestInfo m_currentChest;

    // 批量开启的个数
    private int m_openingCount;

    private StateMachine<State, Trigger> m_sm;

    private const string PLATFORM_PATH = "treasure_room";

    // 初始动画触发器
    private const string INIT_TRIGGER = "Idle";

    /// <summary>
    /// Number of chests queued for opening, or -1 when none. Values above 0 block focusing and
    /// returning, and values above 1 select the multi-open animation and sound.
    /// </summary>
    private int m_openCurrent = -1;

    private UIPanel m_panel;
    /// <summary>
    /// Time of the last accepted drag, used to limit DragFocus to one rotation per 0.3 seconds.
    /// </summary>
    private float m_lastDrag;

    // 显示的平台对象
    private static GameTreasurePlatform m_platform;
    /// <summary>
    /// The platform is static, so every instance of this screen shares it; CreatePlatform replaces
    /// it.
    /// </summary>
    public static GameTreasurePlatform Platform { get { return m_platform; } }
    #endregion
    void Init()
    {
        // Both Start and SetContent call Init, and whichever runs first builds the machine; later
        // calls return here.
        if (m_sm != null) return;

        m_panel = GetComponent<UIPanel>();
        // Idle accepts Focus and Open, Focusing accepts a repeated Focus, EndFocus and Open, and
        // Openning accepts only Exit. Firing a trigger the current state does not permit makes
        // Stateless throw, which is why OnFocus and OnDisable test CanFire first.
        m_sm = new StateMachine<State, Trigger>(State.Idle);
        m_sm
            .Configure(State.Idle)
            .Permit(Trigger.Focus, State.Focusing)
            .Permit(Trigger.Open, State.Openning)
            .PermitReentry(Trigger.Exit);

        m_sm
            .Configure(State.Focusing)
            .PermitReentry(Trigger.Focus)
            .Permit(Trigger.EndFocus, State.Idle)
            .Permit(Trigger.Open, State.Openning);

        m_sm
            .Configure(State.Openning)
            .OnEntry(OnEntryOpen)
            .Permit(Trigger.Exit, State.Idle);
    }

    private void OnEntryOpen()
    {
        // Without a focused chest there is nothing to open, so the machine drops straight back to
        // Idle.
        if(m_currentChest == null)
        {
            m_sm.Fire(Trigger.Exit);
            return;
        }

        iTween.Stop(this.gameObject);
        // Fades the panel alpha from 1 to 0 over 0.8 s through OnTweenOpenUpdate.
        iTween.ValueTo(this.gameObject, iTween.Hash("time", 0.8f, "onupdate", "OnTweenOpenUpdate",
                                "from", 1, "to", 0, "easetype", iTween.EaseType.linear));


        // A count above 1 asks the platform for the batch animation; the platform later raises
        // onOpenTrigger.
        m_platform.Open(m_currentChest.chestUid, m_openCurrent > 1);
    }

    public void OnTweenOpenUpdate(float value)
    {
        m_panel.alpha = value;
    }

    void RealOpenChest()
    {
        if (m_infoProvider != null 
            && m_currentChest != null
            && m_infoProvider.OpenChests(m_currentChest.id, m_openCurrent))
        {
            // The pending count is cleared when the provider accepts the request; on refusal it is
            // cleared too and the panel is shown again.
            m_openCurrent = -1;
        }
        else
        {
            m_openCurrent = -1;
            iTween.Stop(this.gameObject);
            m_panel.alpha = 1;
        }

        // Both branches end in Idle, so new focus and open requests are accepted again.
        m_sm.Fire(Trigger.Exit);
    }

    void Start()
    {
        Init();

        if (buttonReturn != null) EventDelegate.Add(buttonReturn.onClick, HandleOnButtonReturn);
    }

    public void DragFocus(float degree)
    {
        // Swipes under 20 degrees, or within 0.3 s of the previous accepted swipe, are ignored.
        if (Mathf.Abs(degree) < 20 || Time.time - m_lastDrag < 0.3f)
            return;

        // Positive degrees focus panel 1 and negative degrees focus panel 2, so at least three
        // panels are needed.
        int nextIdx = degree > 0 ? 1 : 2;
        OnFocus(chestPanels[nextIdx].Info);

        m_lastDrag = Time.time;
    }

    private void OnFocus(UIChestInfo info)
    {
        OnFocus(info, null);
    }

    private void OnFocus(UIChestInfo info, string forceRotate, bool immediately = false)
    {
        // Focusing is refused while an open is pending or when Focus cannot fire, as during
        // Openning.
        if (info == null || !m_sm.CanFire(Trigger.Focus) || m_openCurrent > 0)
        {
            return;
        }

        m_sm.Fire(Trigger.Focus);

        m_currentChest = info;

        // 计算当前的选择位置
        int foc = 0;
        // If the chest is in no panel, foc stays 0 and the ring is not rotated.
        for (int i = 0; i < chestPanels.Length; i++)
        {
            UIChestPanel p = chestPanels[i];
            if (p.Info != null && p.Info.chestUid == info.chestUid)
            {
                foc = i;
                break;
            }
        }

        UIChestInfo[] infos = new UIChestInfo[chestPanels.Length];
        for (int i = 0; i < chestPanels.Length; i++)
        {
            // Panel i's info moves to slot (i - foc) mod n, which puts the focused chest in slot
            // 0. With three panels and foc 1, panels 0, 1 and 2 go to slots 2, 0 and 1.
            int idx = i - foc;
            if (idx < 0) idx += chestPanels.Length;

            infos[idx] = chestPanels[i].Info;
        }

        for (int i = 0; i < chestPanels.Length; i++)
        {
            // False is passed as the second argument here; OnFocusMiddle passes true for each
            // panel once focusing ends.
            chestPanels[i].SetInfo(infos[i], false);
        }

        if (m_currentChest != null && followCurrent != null)
        {
            followCurrent.SetInfo(m_currentChest, true);
        }


        // Immediate focus skips the ToRight and ToLeft triggers, so only forceRotate can play.
        if (immediately) foc = 0;

        if (foc == 1)
        {
            animCtrl.SetTrigger("ToRight");
        }
        else if (foc == 2)
        {
            animCtrl.SetTrigger("ToLeft");
        }
        else if (!String.IsNullOrEmpty(forceRotate))
        {
            animCtrl.SetTrigger(forceRotate);
        }

        // Without a platform there is no turn to wait for, so focusing ends at once, inside this
        // call.
        if (m_platform == null)
        {
            OnFocusEnd();
        }
        else
        {
            m_platform.Focus(info.chestUid, immediately);
        }
    }

    private void OnFocusMiddle()
    {
        // UI更新
        for (int i = 0; i < chestPanels.Length; i++)
        {
            chestPanels[i].SetInfo(chestPanels[i].Info, true);
            // A panel whose parent lacks a UIPanel throws here; the exception is swallowed so the
            // remaining panels are still updated.
            try
            {
                var tran = chestPanels[i].transform;
                UIPanel panel = tran.parent.GetComponent<UIPanel>();
                panel.Refresh();
            }
            catch (Exception)
            {
            }
        }
    }

    private void OnFocusEnd()
    {
        OnFocusMiddle();


        // Reached from the platform callback registered in SetPlatform, or directly from OnFocus.
        // A pending count continues into opening; otherwise the screen returns to Idle.
        if (m_openCurrent > 0)
        {
            m_sm.Fire(Trigger.Open);
        }
        else
        {
            m_sm.Fire(Trigger.EndFocus);
        }
    }

    void CreatePlatform()
    {
        if (m_platform != null)
        {
            // Any platform left from an earlier visit is destroyed before a new one is loaded.
            DestroyImmediate(m_platform.gameObject);
        }
        GameObject platform = GameObject.Instantiate<GameObject>(Resources.Load<GameObject>(PLATFORM_PATH));
        if (platform == null) return;

        m_platform = platform.GetComponent<GameTreasurePlatform>();
        m_platform.transform.position = new Vector3(-800, 1000f, 0);

        // This subscription starts the sound and the delayed RealOpenChest once the platform's
        // open animation reaches its trigger.
        m_platform.onOpenTrigger += OnTriggerOpenChestBegin;
    }

    void OnTriggerOpenChestBegin()
    {
        string soundName;
        if (m_openCurrent > 1)
        {
            soundName = "chest_open_multiple_click";
        }
        else
        {
            soundName = "chest_open_one_click";
        }
        SoundMgr.PlayUISound(soundName);

        // Unity's Invoke calls RealOpenChest by name one second later.
        Invoke("RealOpenChest", 1.0f);
    }

    void SetPlatform()
    {
        CreatePlatform();
        if (m_platform == null) return;

        // The platform receives the two screen corners and OnFocusEnd as its callback for a
        // finished focus.
        m_platform.SetOwner(topLeft, buttomRight, OnFocusEnd);
    }

    void OnDisable()
    {
        // Only Idle and Openning permit Exit; in Focusing the state is left unchanged.
        if (m_sm.CanFire(Trigger.Exit))
        {
            m_sm.Fire(Trigger.Exit);
        }

        if (m_infoProvider != null)
        {
            // Once detached, completions that arrive while the screen is disabled are not handled
            // here; PassbyObject attaches again.
            m_infoProvider.openChestsCompleted -= OnOpenChestsCompleted;

            m_infoProvider = null;
        }
    }

    private void OnButtonAddChestKey(UIChestInfo chest)
    {
        if (m_infoProvider != null) m_infoProvider.ToKeyStore();
    }

    private void HandleOnButtonReturn()
    {
        if (!ButtonMgr.Instance.NotifyButtonActivate("ChestScreenExit")) return;
        // Returning is ignored while chests are waiting to open.
        if(m_openCurrent > 0) return;

        if (m_infoProvider != null)
        {
            // Clearing the chest makes the next OnVisibleWithoutTransition choose a focus afresh
            // instead of restoring this one.
            m_currentChest = null;
            m_infoProvider.TurnBack();
        }

        if (m_platform != null)
        {
            Destroy(m_platform.gameObject);
        }
    }

    private void SetContent(IChestInfoProvider provider)
    {
        // Starting the drag timer now makes drags in the first 0.3 s be ignored.
        m_lastDrag = Time.time;
        Init();
        iTween.Stop(this.gameObject);
        // Undoes any fade left over from an earlier open.
        m_panel.alpha = 1;

        IList<UIChestInfo> chests = provider.GetChests();

        for (int i = 0; i < chestPanels.Length; i++)
        {
            UIChestPanel p = chestPanels[i];
            if (p == null)
            {
                continue;
            }

            // Panels beyond the chest list, or holding a null chest, are hidden.
            if (i >= chests.Count)
            {
                NGUITools.SetActive(p.gameObject, false);
                continue;
            }

            UIChestInfo info = chests[i];
            if (info == null)
            {
                NGUITools.SetActive(p.gameObject, false);
                continue;
            }

            NGUITools.SetActive(p.gameObject, true);

            p.SetInfo(info, true);
        }

        SetPlatform();
        UpdateResource(isInit: true);
    }

    private void UpdateResource(bool isInit = false)
    {
        if (resPanel != null)
        {
            resPanel.SetResource(isInit);
        }
    }

    private void UpdateChest(UIChestInfo chest)
    {
        // The focused chest is replaced when the ids match, so later opens read the updated data.
        if(m_currentChest != null && chest != null && m_currentChest.id == chest.id)
        {
            m_currentChest = chest;
        }
        
        // 从cache中找到该宝箱
        for (int i = 0; i < chestPanels.Length; i++)
        {
            UIChestPanel p = chestPanels[i];
            // Panels are matched by chestUid, and only the first match is updated.
            if (p.Info != null && p.Info.chestUid == chest.chestUid)
            {
                p.SetInfo(chest, true);
                break;
            }
        }
    }

    private void OnButtonBatchOpenChest(UIChestInfo chest)
    {
        // Opening starts only from Idle, so a click during a focus or an open is ignored.
        if (this.m_sm.State != State.Idle) return;

        if (!ButtonMgr.Instance.NotifyButtonActivate("OpenChestx10")) return;

        OnFocus(chest);
        // Focus comes first. DoOpenChests then sets the pending count, which OnFocusEnd turns into
        // Open once the platform has turned.
        DoOpenChests(chest, chest.batchCount);
    }

    private void OnButtonOpenChest(UIChestInfo chest)
    {
        if (this.m_sm.State != State.Idle) return;

        if (!ButtonMgr.Instance.NotifyButtonActivate("OpenChest")) return;

        OnFocus(chest);
        DoOpenChests(chest, 1);
    }

    private void PopupOutOfKeys(UIChestInfo chest, int purchaseCount)
    {
        var info = new UIChestOutOfKeysInfo();
        info.infoProvider = this.m_infoProvider;
        info.chest = chest;
        info.purchaseCount = purchaseCount;
        info.purchasedCallback = this.OnPurchaseKeyCompleted;

        GameUI.OpenDialog("ChestOutOfKeys", info, "screen_chest_open_check");
    }

    // 开箱子逻辑
    private void DoOpenChests(UIChestInfo chest, int openCount)
    {
        if (m_infoProvider == null || chest == null) return;


        // 当可以免费打开，但是批量打开，钥匙也不足
        bool noFee = chest.canFree && m_infoProvider.CanDoFreeOpen(chest.chestUid) && openCount <= 1;
        if (!noFee)
        {
            if (chest.keyCount < openCount)
            {
                m_openingCount = openCount;
                // The dialog is given the shortfall: opening 10 chests with 4 keys asks to buy 6.
                PopupOutOfKeys(chest, openCount - chest.keyCount);
                return;
            }
        }


        m_openCurrent = openCount;
        // After OnFocus the state is normally Focusing, and OnFocusEnd fires Open. It is Idle here
        // only when focusing has already ended, as happens without a platform.
        if (this.m_sm.State == State.Idle)
        {
            m_sm.Fire(Trigger.Open);
        }
    }

    private void OnOpenChestsCompleted(bool success, UIChestInfo chest, IList<UIChestItemInfo> items)
    {
        if (!success)
        {
            // 提示开启失败
            GameUI.Message(UIUtility.GetLocal("CHEST/OPEN_CHESTS_FAILURE_MSG", false), GameUI.MessageType.Normal);
        }
        else
        {
            UpdateResource();
            UpdateChest(chest);

            UIChestOpenInfo info = new UIChestOpenInfo();
            info.infoProvider = this.m_infoProvider;
            info.chest = chest;
            info.items = items;

            // The items reach the ChestOpen screen through a UIChestOpenInfo passby.
            GameUI.SwitchScreen("ChestOpen", passby: info, context: "screen_chest_openchest");
        }
    }

    private void OnPurchaseKeyCompleted(UIChestInfo chest)
    {
        UpdateResource();

        UpdateChest(chest);
    }

    #region IGameScreen

    public object PassbyObject
    {
        set
        {
            // The old provider is detached before the cast, so even a rejected value leaves no
            // subscription to it.
            if (m_infoProvider != null)
            {
                m_infoProvider.openChestsCompleted -= OnOpenChestsCompleted;
            }

            IChestInfoProvider infoProvider = value as IChestInfoProvider;
            if (infoProvider == null)
            {
                UnityEngine.Debug.LogError("Passby of screen \"Chest\" should be IChestInfoProvider");
                return;
            }

            m_infoProvider = infoProvider;
            m_infoProvider.openChestsCompleted += OnOpenChestsCompleted;

            // SetContent also recreates the platform and initialises the resource panel.
            SetContent(infoProvider);
        }
    }

    public void OnVisibleWithoutTransition()
    {
        // Returning to the screen refocuses the last chest immediately, passing the Idle animator
        // trigger instead of a rotation.
        if (m_currentChest != null)
        {
            OnFocus(m_currentChest, INIT_TRIGGER, true);
            return;
        }

        if (m_infoProvider != null && !m_infoProvider.IsFreeLocked)
        {
            // 如果已激活免费宝箱，则轮转到一个免费宝箱供玩家免费打开
            UIChestInfo freeChest = null;
            foreach (var freeChestPanel in this.chestPanels)
            {
                if (freeChestPanel == null || freeChestPanel.Info == null) continue;

                // Among chests the provider lets open for free, the pick moves to each chest whose
                // CompareTo against the current pick (null at first) returns true.
                if (m_infoProvider.CanDoFreeOpen(freeChestPanel.Info.chestUid))
                {
                    if (freeChestPanel.Info.CompareTo(freeChest))
                    {
                        freeChest = freeChestPanel.Info;
                    }
                }
            }

            if (freeChest != null)
            {
                OnFocus(freeChest, INIT_TRIGGER);
                return;
            }
        }

        if (chestPanels.Length > 2
                              && chestPanels[2] != null)
        {
            // Otherwise panel 2 is focused, which OnFocus rotates into slot 0 with the ToLeft
            // trigger.
            OnFocus(chestPanels[2].Info, INIT_TRIGGER);
        }
    }

    public bool BeginTransitionIn()
    {
        return false;
    }


    public bool BeginTransitionOut()
    {
        return false; // false 表示没有退出动画
    }
    #endregion
}

/// <summary>
/// Passby object for the ChestOpen screen, carrying the provider, the opened chest and the received
/// items.
/// </summary>
public class UIChestOpenInfo
{
    public IChestInfoProvider infoProvider;
    public IList<UIChestItemInfo> items;
    public UIChestInfo chest;

    public UIChestOpenInfo()
    {

    }
}
