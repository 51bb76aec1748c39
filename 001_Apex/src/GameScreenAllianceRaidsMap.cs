/*
 * Runs the alliance raids map screen: the current chapter title, the daily tries count and a
 * countdown for the raid. PassbyObject hands the provider to InitInfoProvider, which subscribes to
 * chapter-selected and raid-data-ready events and then calls OnStartUpdate. When raid data is
 * ready, ShowRaidInfo shows the raid root, writes the tries and starts a GameTimer from the
 * provider's remaining time. Update refreshes the countdown label each time that timer reports a
 * tick.
 */
using UnityEngine;

public class GameScreenAllianceRaidsMap : MonoBehaviour, IGameScreen 
{
    public UIButton btnBack;
    public UILabel chapterName;
    public UIButton btnLoot;
    public UILabel dailyTriesValue;
    public UILabel remainTimeValue;
    public Transform raidRoot;

    public UIButton btnRule;

    /// <summary>
    /// Null while no countdown runs; created by ShowRaidInfo(true) and dropped by
    /// ShowRaidInfo(false).
    /// </summary>
    private GameTimer m_timer;

    public IAllianceRaidsMapInfoProvider m_infoProvider;

    private void Awake()
    {
        InitButtons();
    }

    /// <summary>
    /// The label is rewritten only when the timer's Update returns true, not every frame.
    /// </summary>
    private void Update()
    {
        if (null != m_timer && m_timer.Update())
        {
            UpdateTime();
        }
    }
    
    private void UpdateTime()
    {
        if (null == m_timer)
            return;
        
        float remain = m_timer.Remaining;
        
        if (null != remainTimeValue)
        {
            remainTimeValue.text = OUtility.GetFriendlyTimeString(remain, false);
        }
    }

    private void HandleRaidDataReay()
    {
        ShowRaidInfo(true);
    }

    protected void InitButtons()
    {
        if (null != btnBack)
            EventDelegate.Add(btnBack.onClick, HandleBtnBackClick);
        if (null != btnLoot)
            EventDelegate.Add(btnLoot.onClick, HandleBtnLootClick);
        if (null != btnRule)
            EventDelegate.Add(btnRule.onClick, HandleBtnRuleClick);
    }

    private void HandleBtnRuleClick()
    {
        UIRuleInfo content = new UIRuleInfo();
        content.title = "RULE/ALLIANCE_RAID_TITLE";
        content.content = "RULE/ALLIANCE_RAID_CONTENT";

        GameUI.OpenDialog("Rule", content, string.Empty);
    }

    /// <summary>
    /// Turning back needs both a provider and approval from ButtonMgr for
    /// "AllianceRaidMapTurnBack".
    /// </summary>
    private void HandleBtnBackClick()
    {
        if (null != m_infoProvider && ButtonMgr.Instance.NotifyButtonActivate("AllianceRaidMapTurnBack"))
        {
            m_infoProvider.TurnBack();
        }
    }

    /// <summary>
    /// The flag sent is the inverse of inQueue: a queued item is sent with false, an unqueued one
    /// with true.
    /// </summary>
    private void OnRaidRequestLootItemRequest(UIAllianceRaidRequestItem requestItem)
    {
        if (null != m_infoProvider)
        {
            m_infoProvider.SendRequest(requestItem.itemId, !requestItem.inQueue);
        }
    }

    private void HandleBtnLootClick()
    {
        if (null == m_infoProvider)
            return;

        // The dialog receives the provider itself as its data.
        GameUI.OpenDialog("AllianceRaidsRequestLoot", m_infoProvider, "alliance_raid_map_btn_loot");  
    }

    /// <summary>
    /// Every call with show true builds a new timer from the provider's remainTime, restarting the
    /// countdown; tries show as current/max, so 2 of 5 reads "2/5".
    /// </summary>
    private void ShowRaidInfo(bool show)
    {
        if (null == m_infoProvider)
            return;

        if (null != raidRoot)
            NGUITools.SetActive(raidRoot.gameObject, show);
        
        if (show)
        {
            if (null != dailyTriesValue)
            {
                dailyTriesValue.text = string.Format("{0}/{1}", m_infoProvider.curDailyTries, m_infoProvider.maxDailyTries);
            }
            
            m_timer = new GameTimer(m_infoProvider.remainTime, 0.5f);
            
            // Fills the label at once instead of waiting for the first timer tick.
            UpdateTime();
        }
        else
        {
            m_timer = null;
        }
    }

    /// <summary>
    /// Builds the title as localized chapter word, number, colon and localized name, so
    /// chapterNumStr "3" gives "&lt;chapter&gt; 3: &lt;name&gt;". A null chapter leaves the label
    /// unchanged.
    /// </summary>
    private void SetContent()
    {
        if (null == m_infoProvider)
            return;

        UIChapterInfo currentChapter = m_infoProvider.GetCurChapterInfo();

        if (null == currentChapter)
        {
            return;
        }

        if (null != chapterName)
        {
            chapterName.text = UIUtility.GetLocal("CAMPAIGN/CHAPTER") + " " + currentChapter.chapterNumStr + ": " + UIUtility.GetLocal(currentChapter.chapterName);
        }
    }

    private void HandleChapterSelected()
    {
        SetContent();

        if (null != GameUI.Common)
            GameUI.Common.SetTopRightMenu(false);
    }

    /// <summary>
    /// Unsubscribes any previous provider before casting the new one, so handlers are never
    /// registered twice.
    /// </summary>
    protected virtual void InitInfoProvider(object infoProvider)
    {
        if (null != m_infoProvider)
        {
            m_infoProvider.OnRaidDataReady -= HandleRaidDataReay;
            m_infoProvider.OnChapterSelected -= HandleChapterSelected;
        }

        m_infoProvider = infoProvider as IAllianceRaidsMapInfoProvider;

        if (null == m_infoProvider)
        {
            Debug.LogError("GameScreenAllianceRaidsMap infoProvider must be IAllianceRaidsMapInfoProvider!");
            
            return;
        }

        m_infoProvider.OnChapterSelected += HandleChapterSelected;

        m_infoProvider.OnRaidDataReady += HandleRaidDataReay;

        // Subscribing before OnStartUpdate means any ready or chapter event the provider raises in
        // response reaches the handlers.
        m_infoProvider.OnStartUpdate();
    }

    #region IGameScreen implementation
    public object PassbyObject
    {
        set
        {
            InitInfoProvider(value);
        }
    }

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
    #endregion
}
