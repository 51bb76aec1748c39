/*
 * Drives the quest list screen, with mission, daily and achievement tabs, backed by an
 * IQuestInfoProvider that is handed in through PassbyObject. Setting PassbyObject subscribes to
 * the provider's OnQuestUpdate, shows the updating indicator and sends a data request. Each update
 * calls SetContent, which picks a starting tab and rebuilds the list through SetCurQuestList and
 * CreatQuestItem, then defers the grid layout to FilterAndSortItems. Tab changes, claim, detail
 * and quick-start actions all route back through the same provider. m_curType holds the shown
 * quest type, and the tab handlers use it to skip rebuilding the type already on screen.
 */
using UnityEngine;
using net.velmevel.proto;
public class GameScreenQuest : MonoBehaviour, IGameResourceUpdate, IGameScreen
{
	private IQuestInfoProvider m_infoProvider;
	/// <summary>
	/// Holds the quest type whose items are in questRoot. SetCurQuestList updates it, and
	/// OnTabFilterChanged compares against it.
	/// </summary>
	private QuestType m_curType = QuestType.QUEST_TYPE_MISSION;

	public UIButton btnClose;

	public UIGrid questRoot;

	public UIScrollView scrollView;

	public GameObject itemPrefab;

	public UIGameResourcePanel resPanel;

	public UIQuestClaimPanel claimPopPanel;

	public UIQuestRewardOverCapacityPopPanel overCapacityPopPanel;

	public UIQuestDetailItem detailPopPanel;

	public Transform noticeDaily;
	public Transform noticeMission;
	public Transform noticeAchievement;

	public Transform updatingRoot;

	public UIButton lockDaily;

	public TabManager tabMgr;

	void Awake()
	{
		if (btnClose != null)
		{
			EventDelegate.Add(btnClose.onClick, HandleBtnCloseClick);
		}
		if (lockDaily != null) {
			EventDelegate.Add (lockDaily.onClick, HandleLockDailyClick);
		}
	}

	/// <summary>
	/// Maps the tab filter string to a QuestType. A tab is ignored when its type is already showing
	/// or when ButtonMgr refuses the named activation. Unknown filter strings change nothing.
	/// </summary>
	void OnTabFilterChanged(string filter)
	{
		switch (filter) {
		case "daily": {
			if (m_curType == QuestType.QUEST_TYPE_DAILY || !ButtonMgr.Instance.NotifyButtonActivate ("QuestTab_Daily_Off")) {
				return;
			}
			SetCurQuestList (QuestType.QUEST_TYPE_DAILY);
		}
			break;
		case "missions": {
			if (m_curType == QuestType.QUEST_TYPE_MISSION || !ButtonMgr.Instance.NotifyButtonActivate ("QuestTab_Missions_Off"))
				return;
			SetCurQuestList (QuestType.QUEST_TYPE_MISSION);
		}
			break;
		case "achievements": {
			if (m_curType == QuestType.QUEST_TYPE_ACHIEVEMENT || !ButtonMgr.Instance.NotifyButtonActivate ("QuestTab_Achi_Off"))
				return;
			SetCurQuestList (QuestType.QUEST_TYPE_ACHIEVEMENT);
		}
			break;
		default:
			return;
		}
	}

	void HandleLockDailyClick() {
		GameUI.Message(UIUtility.GetLocal("TUTORIAL/QUEST_DAILY_MASK_MESSAGE"),GameUI.MessageType.Warning);
	}

	void HandleBtnCloseClick()
	{
		if (!ButtonMgr.Instance.NotifyButtonActivate("quest_close"))
			return;
		m_infoProvider.TurnBack();
	}

	/// <summary>
	/// A reward over capacity opens the over-capacity popup for that quest instead of finishing it.
	/// Otherwise the quest is finished straight away.
	/// </summary>
	void HandleQuestClaim(string questID)
	{
		if (m_infoProvider != null) {
			if (m_infoProvider.IsQuestRewardOverCapacity (questID)) {
				if (overCapacityPopPanel != null) {
					NGUITools.SetActive (overCapacityPopPanel.gameObject, true);
					overCapacityPopPanel.SetContent (questID);
				}
			} else
			{
				if (m_infoProvider.FinishQuest (questID)) {
				}

			}
		}
	}

	/// <summary>
	/// Finishes the quest without the capacity check that HandleQuestClaim makes.
	/// </summary>
	void HandleQuestContinueClaim(string questID) {
		if (m_infoProvider != null) {
			if (m_infoProvider.FinishQuest (questID)) {

			}
		}
	}

	/// <summary>
	/// Only opens the claim popup. Nothing is finished here.
	/// </summary>
	void OnQuestItemClaimClick(UIQuestItemInfo questItemInfo)
	{
		if (m_infoProvider != null) {
			if (claimPopPanel != null) {
				NGUITools.SetActive (claimPopPanel.gameObject, true);
				claimPopPanel.SetContent (questItemInfo);
			}
		}
	}

	void OnShowQuestDetail(UIQuestItemInfo questItemInfo) {
		if (detailPopPanel != null) {
			NGUITools.SetActive (detailPopPanel.gameObject, true);
			detailPopPanel.SetContent (questItemInfo);
		}
	}

	void OnQuestItemShowClick(UIQuestItemInfo questItemInfo)
	{
		if (m_infoProvider != null) {
			m_infoProvider.QuestQuicklyStart (questItemInfo);
		}
	}

	void SetContent()
	{
		SetResource ();
		SetTabNotice ();
		// Mission is the fallback when no tab has a notice.
		m_curType = QuestType.QUEST_TYPE_MISSION;
		if (lockDaily != null)
			NGUITools.SetActive (lockDaily.gameObject, m_infoProvider.IsLockDaily);
		
        // The first type with a notice wins, checked in the order mission, daily, achievement. For
        // example, with no mission notice but a daily notice, the daily tab opens.
        if (m_infoProvider.IsNotice(QuestType.QUEST_TYPE_MISSION))
        {
            m_curType = QuestType.QUEST_TYPE_MISSION;
        }
        else if (m_infoProvider.IsNotice(QuestType.QUEST_TYPE_DAILY))
        {
            m_curType = QuestType.QUEST_TYPE_DAILY;
        }
        else if (m_infoProvider.IsNotice(QuestType.QUEST_TYPE_ACHIEVEMENT))
        {
            m_curType = QuestType.QUEST_TYPE_ACHIEVEMENT;
        }
        // m_curType is set before the tab switch, so any tab callback that reaches
        // OnTabFilterChanged for this same type returns early instead of rebuilding the list a
        // second time.
        tabMgr.SwitchToTab(GetFiterByQuestType(m_curType));
		SetCurQuestList (m_curType);

        
	}

	/// <summary>
	/// Gives the inverse of the strings handled in OnTabFilterChanged. Any type other than mission
	/// or achievement maps to "daily".
	/// </summary>
	string GetFiterByQuestType(QuestType type) {
		switch (type) {
		case QuestType.QUEST_TYPE_MISSION:
			return "missions";
		case QuestType.QUEST_TYPE_ACHIEVEMENT:
			return "achievements";
		default:
			return "daily";                         // QuestType.QUEST_TYPE_DAILY
		}
	}

	public void HandleResourceUpdate()
	{
		SetResource();
	}

	/// <summary>
	/// isInit is true only from the PassbyObject setter. Later refreshes pass the default false.
	/// </summary>
	void SetResource(bool isInit = false)
	{
		if (resPanel != null)
			resPanel.SetResource (isInit);
	}

	void SetTabNotice()
	{
		if (m_infoProvider == null)
			return;
		if (noticeDaily != null)
			NGUITools.SetActive(noticeDaily.gameObject, m_infoProvider.IsNotice(QuestType.QUEST_TYPE_DAILY));

		if (noticeMission != null)
			NGUITools.SetActive(noticeMission.gameObject, m_infoProvider.IsNotice(QuestType.QUEST_TYPE_MISSION));

		if (noticeAchievement != null)
			NGUITools.SetActive(noticeAchievement.gameObject, m_infoProvider.IsNotice(QuestType.QUEST_TYPE_ACHIEVEMENT));
	}

	void SetCurQuestList(QuestType type)
	{
		if (m_infoProvider == null)
			return;
		// A null list returns before m_curType changes or the old items are cleared, so the
		// previous tab's items stay shown.
		var items = m_infoProvider.GetQuestItems (type);
		if (items == null)
			return;
		m_curType = type;
		// Only daily quest rows get true for CreatQuestItem's showMe flag.
		var bAutoMax = m_curType == QuestType.QUEST_TYPE_DAILY;

		if (questRoot != null) {
			OUtility.ClearChildren(questRoot.transform);
			foreach (var info in items) {
				if (info == null)
					continue;
				CreatQuestItem (info, bAutoMax);
			}
		}

		// Repositioning is deferred through Invoke with zero delay instead of being run inline
		// after the children are added.
		Invoke ("FilterAndSortItems", 0);
	}

    void FilterAndSortItems()
    {
        if (questRoot == null)
            return;

        // Lays out the newly created rows, then returns the scroll view to its start.
        questRoot.Reposition();
        if (scrollView != null)
            scrollView.ResetPosition();
	}
	
	UIQuestListItem CreatQuestItem(UIQuestItemInfo questItemInfo, bool showMe = true)
	{
		if (itemPrefab == null)
			return null;

		GameObject itemGo = NGUITools.AddChild (questRoot.gameObject, itemPrefab);
		// Appends the quest ID so sibling objects are distinguishable. For example, prefab "Item"
		// and quest "42" give "Item42".
		itemGo.name = itemPrefab.name + questItemInfo.questID;
		UIQuestListItem itemInfo = itemGo.GetComponent<UIQuestListItem> ();
		if (itemInfo != null) {
			itemInfo.SetContent (questItemInfo, showMe);
		}

		return itemInfo;
	}

	/// <summary>
	/// Runs on each OnQuestUpdate. It shows the list again, which the PassbyObject setter hid,
	/// rebuilds everything, and hides the updating indicator.
	/// </summary>
	void HandleQuestUpdate() {
		if (questRoot != null) {
			NGUITools.SetActive (questRoot.gameObject, true);
		}
		SetContent ();
		if (updatingRoot != null) {
			if (updatingRoot.gameObject.activeSelf) {
				NGUITools.SetActive (updatingRoot.gameObject, false);
			}
		}
	}

    public virtual object PassbyObject
	{
		set {
			if (m_infoProvider != null) {
				// Detaches from the previous provider first, so a reused screen doesn't get
				// updates from two providers. If the new value is rejected, m_infoProvider stays
				// null and no subscription remains.
				m_infoProvider.OnQuestUpdate -= HandleQuestUpdate;
			}
			m_infoProvider = value as IQuestInfoProvider;
			if (m_infoProvider == null)
			{
				Debug.LogError("Passby of Screen \"Quest\" should implement IQuestInfoProvider");
				return;
			}
			
			if (updatingRoot != null) {
				NGUITools.SetActive (updatingRoot.gameObject, true);
			}
			if (questRoot != null) {
				NGUITools.SetActive(questRoot.gameObject, false);
			}
			SetResource (true);
        
			// The handler is attached before the request is sent, so an update raised during
			// SendQuestDataReq is still received.
			m_infoProvider.OnQuestUpdate += HandleQuestUpdate;
			m_infoProvider.SendQuestDataReq ();
			GameUI.Common.SetTopRightMenu(false);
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
}
