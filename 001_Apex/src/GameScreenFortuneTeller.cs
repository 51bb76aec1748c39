/*
 * Runs a fortune-teller loot wheel screen: the slots in rootList are filled from the provider's
 * loot list, a countdown refreshes the wheel when it reaches zero, and the loot button either
 * plays for free or opens a cost confirmation. The provider arrives through PassbyObject, which
 * subscribes to OnResult so that a result index starts an iTween value animation. The animation
 * sweeps the selection highlight through three full laps before it stops on the result. When the
 * sweep ends, the wheel is rebuilt, resources are refreshed and a reward popup appears. Holding
 * the reward area shows a tooltip for the provider's current reward, and Back and Loot are ignored
 * while a spin runs.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GameScreenFortuneTeller : MonoBehaviour, IGameScreen
{
    public UIButton btnBack;
    /// <summary>
    /// Wheel slots in display order; slot i shows loot entry i, and selection indexes refer to
    /// positions in this array.
    /// </summary>
    public UIFortuneTellerLootItem[] rootList;
    public Transform free;
    public UIButton btnLoot;
    public UILabel remainTimeValue;
    public UIGameResourcePanel resPanel;
    // Cost confirm panel
    public Transform popCostConfirmRoot;
    public UIButton btnCostConfirm;
    public UIButton btnCostCancel;
    // Reward confirm panel
    public Transform popRewardConfirmRoot;
    public UIButton btnRewardConfirm;
    public UIItemGeneric generic;
    public UILabel countValue;
    public Transform rewardRoot;

    /// <summary>
    /// Assigned only through PassbyObject; SetContent reads it without a check, and the timer that
    /// can trigger SetContent is only created after a provider is stored.
    /// </summary>
    private IFortuneTellerInfoProvider m_infoProvider;
    private GameTimer m_timer;
    /// <summary>
    /// Slot the wheel rests on; it is set to the result index as soon as a spin starts.
    /// </summary>
    private int m_curIndex = 0;
    private bool m_inPlay = false;
    /// <summary>
    /// Slot currently highlighted during a spin, so updateFloat re-selects only when the rounded
    /// value moves to a new slot.
    /// </summary>
    private int m_animationIndex = 0;

    private bool m_pressable = true;

    private void Awake()
    {
        if (btnLoot != null)
            EventDelegate.Add(btnLoot.onClick, HandleBtnLootClick);
        if (btnCostCancel != null)
            EventDelegate.Add(btnCostCancel.onClick, HandleBtnCostCancel);
        if (btnCostConfirm != null)
            EventDelegate.Add(btnCostConfirm.onClick, HandleBtnCostConfirm);
        if (btnRewardConfirm != null)
            EventDelegate.Add(btnRewardConfirm.onClick, HandleBtnRewardConfirm);
        if (btnBack != null)
            EventDelegate.Add(btnBack.onClick, HandleBtnBack);

        // InitPress uses rewardRoot without a null check, so rewardRoot must be assigned before
        // Awake runs.
        InitPress();
    }

    public void InitPress()
    {
        UIEventTrigger tigger = NGUITools.AddMissingComponent<UIEventTrigger>(rewardRoot.gameObject);
        EventDelegate.Add(tigger.onPress, OnPress);
        EventDelegate.Add(tigger.onRelease, OnRelease);
        // Dragging onto the reward counts as a press, and dragging off or ending a drag counts as
        // a release, so the tooltip follows the finger.
        EventDelegate.Add(tigger.onDragOver, OnPress);
        EventDelegate.Add(tigger.onDragOut, OnRelease);
        EventDelegate.Add(tigger.onDragEnd, OnRelease);
    }

    void OnPress()
    {
        if(!m_pressable || rewardRoot == null)
            return;
        if(m_infoProvider == null)
            return;

        Vector3 pos = Vector3.zero;
        // The tooltip is anchored at rewardRoot's position relative to this screen.
        pos = UIUtility.GetLocaltionPosition(transform, rewardRoot);
        UIGameThingInfo info = m_infoProvider.GetReward();
        if(info == null)
            return;
        switch(info.itemType)
        {
            case UIItemType.Hero:
                UIBattlePveHeroInfo heroInfo = SnapshotUtility.CreateHeroTipsInfo(info.id);
                if(heroInfo != null)
                {
                    GameUI.Common.ShowHeroTips(pos, heroInfo);
                }
                break;
            case UIItemType.Item:
            case UIItemType.Stone:
            case UIItemType.Rune:
            case UIItemType.Common:
                UICombatRewardDetail detail = SnapshotUtility.GetRewardDetail(info.id);
                if(detail != null)
                {
                    detail.itemType = info.itemType;
                    GameUI.Common.ShowItemTips(pos, detail);
                }
                break;
            case UIItemType.Resource:
                detail = new UICombatRewardDetail();
                detail.icon = info.icon;
                detail.name = info.name;
                detail.count = info.count;
                detail.colorRank = info.colorRank;
                // A ResNone resource type is shown against the player's gem currency; any other
                // type is looked up through GetResource.
                if(info.resourceType == net.velmevel.proto.ResourceType.ResNone)
                    detail.ownCount = PlayerMgr.Instance.GetLocalPlayer().gemCurrency;
                else
                    detail.ownCount = PlayerMgr.Instance.GetLocalPlayer().GetResource(info.resourceType);
                // The description is the name with "_DESC" appended, so the name "X" gives
                // "X_DESC".
                detail.description = detail.name + "_DESC";
                detail.itemType = info.itemType;
                if(detail != null)
                {
                    GameUI.Common.ShowItemTips(pos, detail);
                }
                break;
        }
    }

    void OnRelease()
    {
        if(m_pressable)
            GameUI.Common.HideToolTips();
    }

    void HandleBtnBack()
    {
        if(m_inPlay)
            return;

        GameUI.SwitchScreen("Manor", false, null, "screen_fortuneteller_btn_back");
    }

    void Update()
    {
        if(m_timer != null)
        {
            // UpdateTime runs only on frames where the timer's Update returns true, not on every
            // frame.
            if(m_timer.Update())
                UpdateTime();
        }
    }

    void UpdateTime()
    {
        if(m_timer == null)
            return;

        float time = m_timer.Remaining;

        if(remainTimeValue != null)
        {
            remainTimeValue.text = OUtility.DayTimeToString(time);
        }
        if(free != null && m_infoProvider != null)
        {
            NGUITools.SetActive(free.gameObject, m_infoProvider.isFreePlay);
        }

        // At zero, and only outside a spin, SetContent reloads the slots and replaces the timer
        // with the provider's new refresh time.
        if(time == 0 && !m_inPlay)
        {
            SetContent();
        }
    }

    public void updateFloat(float value)
    {
        // Rounds the tweened value to the nearest slot and wraps it to the ring; with 8 slots,
        // 13.6 becomes 14 and then 14 % 8 = 6.
        int index = Mathf.FloorToInt(value + 0.5f);
        index %= rootList.Length;
        if(m_animationIndex != index)
        {
            m_animationIndex = index;
            SelectLootItem(index);
        }
    }

    void HandleBtnRewardConfirm()
    {
        if(popRewardConfirmRoot != null)
            NGUITools.SetActive(popRewardConfirmRoot.gameObject, false);
    }

    /// <summary>
    /// Only asks the provider to play; the spin starts when the provider raises OnResult, which
    /// calls PlayLootAnimation.
    /// </summary>
    void HandleBtnCostConfirm()
    {
        if(m_infoProvider != null)
            m_infoProvider.PlayLoot();
        SetResource();
        HandleBtnCostCancel();
    }

    void HandleBtnCostCancel()
    {
        if(popCostConfirmRoot != null)
            NGUITools.SetActive(popCostConfirmRoot.gameObject, false);
    }


    void HandleBtnLootClick()
    {
        if(m_inPlay)
            return;
        if(m_infoProvider != null)
        {
            // Free plays skip the cost popup entirely.
            if(m_infoProvider.isFreePlay)
                m_infoProvider.PlayLoot();
            else if(popCostConfirmRoot != null)
                NGUITools.SetActive(popCostConfirmRoot.gameObject, true);
        }
    }
    void SetContent()
    {
        IList<UIFortuneTellerLootItemInfo> lootList = m_infoProvider.GetLootList();
        if(lootList != null && rootList != null)
        {
            for(int i = 0; i < rootList.Length; ++i)
            {
                // If the provider has fewer entries than there are slots, this returns before
                // selection and timer setup, so the previous timer keeps running.
                if(lootList.Count <= i)
                {
                    Debug.LogError("No loot Info!!! Please reload manor data.");
                    return;
                }
                rootList[i].SetContent(lootList[i]);
            }
        }

        SelectLootItem(m_curIndex);

        // The timer restarts from the provider's remaining refresh time, with a 1-second interval,
        // and UpdateTime pushes the label text immediately.
        m_timer = new GameTimer(m_infoProvider.refreshRemainTime, 1f);
        UpdateTime();
    }

    void SelectLootItem(int index)
    {
        if(rootList == null)
            return;
        for(int i = 0; i < rootList.Length; ++i)
        {
            rootList[i].SetSelect(index == i);
        }
    }

    void PlayLootAnimation(int resultIndex)
    {
        m_inPlay = true;
        SoundMgr.PlayUISound("fortune_teller_spin_around");
        m_animationIndex = m_curIndex;
        // Adds three full laps: with 8 slots and result 2, toIndex is 26, so a tween starting at 5
        // covers 21 steps in 5 seconds and lands on 26 % 8 = 2.
        int toIndex = resultIndex + 3 * rootList.Length;
        iTween.ValueTo(gameObject, iTween.Hash("from", m_curIndex,
                                               "to", toIndex,
                                               "time", 5f,
                                               "onupdate", "updateFloat",
                                               "easetype", iTween.EaseType.easeInOutQuad,
                                               "oncompletetarget", gameObject,
                                               "oncomplete", "onAnimationComplete"));
        // Stored right away, so the SetContent and SelectLootItem calls at completion highlight
        // the result rather than the old slot.
        m_curIndex = resultIndex;

        // Re-enabled in onAnimationComplete; m_inPlay also blocks loot clicks during the spin.
        if(btnLoot != null)
            btnLoot.enabled = false;
    }

    public void onAnimationComplete()
    {
        m_inPlay = false;
        // Rebuilds the slots and timer from the provider's state after the spin, then shows the
        // reward popup.
        SetContent();
        if(btnLoot != null)
            btnLoot.enabled = true;
        SetResource();

        SelectLootItem(m_curIndex);
        if(popRewardConfirmRoot != null)
        {
            NGUITools.SetActive(popRewardConfirmRoot.gameObject, true);

            UIGameThingInfo info = m_infoProvider.GetReward();
            if(info == null)
                return;

            if(generic != null)
                generic.SetInfo(info);
            if(countValue != null)
            {
                // The count label is hidden when the count is 1 or less, but its text is still
                // updated.
                NGUITools.SetActive(countValue.gameObject, info.count > 1);
                countValue.text = info.count.ToString();
            }

            SoundMgr.PlayUISound("fortune_teller_item_appears");
        }
    }

    void SetResource(bool isInit = false)
    {
        if(m_infoProvider == null)
            return;

        if(resPanel != null)
        {
            resPanel.SetResource(isInit);
        }
    }

    public object PassbyObject
    {
        set
        {
            if(m_infoProvider != null)
            {
                // Unsubscribes the previous provider so its results no longer start animations on
                // this screen.
                m_infoProvider.OnResult -= PlayLootAnimation;
                m_infoProvider = null;
            }
            // A value that is not an IFortuneTellerInfoProvider leaves the provider null, and the
            // screen is not populated.
            m_infoProvider = value as IFortuneTellerInfoProvider;
            if(m_infoProvider == null)
            {
                Debug.LogError(string.Empty);
                return;
            }
            m_infoProvider.OnResult += PlayLootAnimation;
            SetContent();
            // true marks this as the initial resource panel setup; later refreshes pass false.
            SetResource(true);
        }
    }

    public void OnVisibleWithoutTransition()
    {
    }

    /// <summary>
    /// Both transition hooks return false and do nothing else.
    /// </summary>
    public bool BeginTransitionIn()
    {
        return false;
    }

    public bool BeginTransitionOut()
    {
        return false;
    }
}
