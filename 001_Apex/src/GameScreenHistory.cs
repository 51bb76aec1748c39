/*
 * Shows the player's PvP attack and defence replay history with rank, rating, level and name, fed
 * by an IPvpHistoryInfoProvider that arrives through PassbyObject. Setting the provider shows the
 * updating panel, subscribes to onHistoryUpdateComplete and requests fresh history. When that
 * event fires, SetInfo swaps in the info panel, fills the labels and lists attack replays.
 * OnTabFilterChanged then switches between the attack and defend lists. Each list rebuild clears
 * the grid, adds one item per replay and schedules a reposition.
 */
using UnityEngine;

public class GameScreenHistory : MonoBehaviour, IGameScreen
{
    public UIGrid historyRoot;
    public UIScrollView historyScrollView;
    public GameObject historyItemPrefab;
    public UIButton btnReturn;
    public Transform updatingRoot;
    public Transform panelRoot;

    private IPvpHistoryInfoProvider m_infoProvider;

    public UILabel playerName;
    public UILabel playerLevel;
    public UILabel rankValue;
    public UILabel ratingValue;

    public TabManager tabMgr;

    void Awake()
    {
        if (btnReturn != null)
        {
            EventDelegate.Add(btnReturn.onClick, OnButtonCloseClick);
        }
    }

    void OnButtonCloseClick()
    {
        GameUI.SwitchScreen("BattlePvpSetup", true, null, "screen_history_btn_close");
    }

	void SetInfo()
    {
        if (m_infoProvider == null) return;

        // When history loaded, show infoPanel instead of updating panel
        if (updatingRoot != null)
        {
            NGUITools.SetActive(updatingRoot.gameObject, false);
        }
        if (panelRoot != null)
        {
            NGUITools.SetActive(panelRoot.gameObject, true);
        }

        if (tabMgr != null)
        {
            // Resets to the first tab, which matches the attack list built at the end of this
            // method.
            tabMgr.SwitchToTab(0, false);
        }

        if (rankValue != null)
        {
            rankValue.text = m_infoProvider.rank.ToString();
        }
        if (ratingValue != null)
        {
            ratingValue.text = m_infoProvider.rating.ToString();
        }
        if (playerLevel != null)
        {
            playerLevel.text = m_infoProvider.level.ToString();
        }
        if (playerName != null)
        {
            playerName.text = m_infoProvider.nameStr;
        }

        var list = m_infoProvider.GetAttackHistoryList();
        CreatItems(list, false);
    }

    void OnTabFilterChanged(string filter)
    {
        if (m_infoProvider == null) return;

        // Any filter other than "attack" or "defend" leaves the list null, so CreatItems clears
        // the grid and adds nothing.
        System.Collections.Generic.ICollection<UIReplayInfo> list = null;
        bool isDefender = false;
        switch (filter)
        {
            case "attack":
                list = m_infoProvider.GetAttackHistoryList();
                isDefender = false;
                break;

            case "defend":
                list = m_infoProvider.GetDefendHistoryList();
                isDefender = true;
                break;
        }

        CreatItems(list, isDefender);
    }

    void CreatItems(System.Collections.Generic.ICollection<UIReplayInfo> listItems, bool isDefender)
	{
		if(historyRoot != null)
        {
            OUtility.ClearChildren(historyRoot.transform);

            if (listItems != null)
            {
                foreach (var item in listItems)
                {
                    if (item == null)
                    {
                        continue;
                    }

                    // Writes the defender flag onto the replay info itself before the item is
                    // built from it.
                    item.isDefender = isDefender;
                    CreatHistoryItem(item);
                }
            }
		}
		// The reposition runs through a zero-delay Invoke, so it happens in a later update and not
		// in the middle of the rebuild. It is scheduled even when historyRoot is null, in which
		// case FilterAndSortItems returns at once.
		Invoke("FilterAndSortItems", 0);
	}
	
	UIPvpHistroyItem CreatHistoryItem(UIReplayInfo itemInfo)
	{
		if(historyItemPrefab == null || itemInfo == null) return null;

		var item = NGUITools.AddChild(historyRoot.gameObject, historyItemPrefab);
        var pvpItemScript = item.GetComponent<UIPvpHistroyItem>();
        if (pvpItemScript != null)
		{
            pvpItemScript.SetContent(itemInfo);
		}
		
		return pvpItemScript;
	}
	
	void FilterAndSortItems()
	{
		if(historyRoot == null) return;
		
		// Just do reposition and reset
		historyRoot.Reposition();

		if(historyScrollView != null)
		{
			historyScrollView.ResetPosition();
		}
	}
	
	void HandleHistoryListUpdate()
	{
		SetInfo();
	}

	public object PassbyObject 
	{
		set
		{
			if(m_infoProvider != null)
			{
                m_infoProvider.onHistoryUpdateComplete -= HandleHistoryListUpdate;
                m_infoProvider = null;
			}

			// The old subscription is removed before the new value is checked. An invalid value
			// therefore leaves the screen with no provider and no pending request.
			m_infoProvider = value as IPvpHistoryInfoProvider;
			if(m_infoProvider == null)
			{
				Debug.LogError("Passby of screen \"PvpHistory\" should be IPvpHistoryInfoProvider");
				return ;
			}

            // Shows the updating panel and hides the info panel until the requested history
            // arrives and SetInfo reverses them.
            if (updatingRoot != null)
            {
                NGUITools.SetActive(updatingRoot.gameObject, true);
            }
            if (panelRoot != null)
            {
                NGUITools.SetActive(panelRoot.gameObject, false);
            }

			m_infoProvider.onHistoryUpdateComplete += HandleHistoryListUpdate;
            m_infoProvider.RequestUpdateHistory();
		}
	}
	
	public void OnVisibleWithoutTransition(){}
	
	public bool BeginTransitionIn()
	{
		return false;
	}
	
	public bool BeginTransitionOut()
	{
		return false;
	}
}
