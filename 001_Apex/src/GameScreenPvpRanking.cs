using UnityEngine;
using System.Collections.Generic;

//
// PvP Ranking screen
//
public class GameScreenPvpRanking : MonoBehaviour, IGameScreen
{
    public UILabel              rankValue       = null;
    public UILabel              powerValue      = null;
    public UITexture            rankTierValue   = null;
    public UILabel              leagueInfo      = null;
    public UIButton             btnClose        = null;

    public Transform            updatingRoot    = null;
    public Transform            panelRoot       = null;

    public UILabel              rewardLeagueDesc = null;
    public UIGrid               rankListRoot    = null;
    public UIScrollView         rankScrollView  = null;
    public GameObject           rankListItemPrefab = null;
    public UIGrid               rewardListRoot = null;
    public UIScrollView         rewardScrollView = null;
    public GameObject           rewardListPrefab = null;
    public UIButton             btnTips         = null;


    private IPvpRankInfoProvider m_infoProvider     = null;
    public  TabManager           rankTierTab        = null;
    /// <summary>
    /// Starts at bronze until SetContent reads the player's own tier.
    /// </summary>
    private net.velmevel.proto.LeagueType    m_rankTier = net.velmevel.proto.LeagueType.LeagueBronze;

    void Awake()
    {
        if (btnClose != null)   { EventDelegate.Add(btnClose.onClick, HandleBtnCloseClick); }
        if (btnTips!=null){ EventDelegate.Add(btnTips.onClick, HandleBtnTipsClick); }
        
    }
    void OnDestroy()
    {
        if (m_infoProvider != null)
        {
            m_infoProvider.OnRankUpdate   -= HandleRankUpdate;
        }
    }
    void HandleBtnTipsClick()
    {
        if (m_infoProvider!=null)
        {
            IList<UIPvpRankingRotateRewardInfo> list    =   m_infoProvider.GetRewardTips(m_rankTier);
            if (list!=null)
            {
                GameUI.OpenDialog("PvpRankingRewardTips",list,string.Empty);
            }
            
        }
    }
    void HandleBtnCloseClick()
    {
        if (m_infoProvider != null)
        {
            m_infoProvider.TurnBack();
        }
    }
    private void OnTabFilterChanged(string filter)
    {
        // Unknown filters leave the tier unchanged and so return without a refresh.
        net.velmevel.proto.LeagueType tab = m_rankTier;
        switch (filter)
        {
        case "diamond" :
            tab = net.velmevel.proto.LeagueType.LeagueDiamond;
            break;
        case "platinum":
            tab = net.velmevel.proto.LeagueType.LeaguePlatinum;
            break;
        case "gold":
            tab = net.velmevel.proto.LeagueType.LeagueGold;
            break;
        case "silver":
            tab = net.velmevel.proto.LeagueType.LeagueSilver;
            break;
        case "bronze":
            tab = net.velmevel.proto.LeagueType.LeagueBronze;
            break;
        case "rankings":
            // Switching to a list tab only re-lays out the existing items, deferred until the tab
            // becomes visible.
            Invoke("FilterAndSortRankListItems", 0.0f);
            return ;
        case "rewards":
            Invoke("FilterAndSortRewardItems", 0.0f);
            return ;
        }
        // Reselecting the current tier does not rebuild the list.
        if (tab == m_rankTier)
        {
            return ;
        }
        m_rankTier      = tab;
        UpdateRewardView();
    }
    private void UpdateRewardView()
    {        
        if (m_infoProvider == null)
        {
            return;
        }
        if (rewardLeagueDesc != null)
        {
            // Builds the localisation key from the tier name. For example, GOLD gives
            // "PVP/GOLD_REWARD_DESC".
            rewardLeagueDesc.text = UIUtility.GetLocal(string.Format("PVP/{0}_REWARD_DESC", m_rankTier.ToString().ToUpper()),
                                                       false);
        }
        if (rewardListRoot != null)
        {
            OUtility.ClearChildren(rewardListRoot.transform);
            IList<UIRankListRewardInfo> list    = m_infoProvider.GetRewardList(m_rankTier);
            if (list == null || list.Count == 0)
            {
                // Returns before the reposition on an empty list; the grid was already cleared.
                return;
            }
            for (var i=0; i<list.Count; ++i)
            {
                CreateListItem(list[i], rewardListRoot);                
            }
        }
        Invoke("FilterAndSortRewardItems", 0.0f);
    }
    private void FilterAndSortRewardItems()
    {
        if (rewardListRoot != null)
        {
            // Enabling the grid ensures Reposition runs even if the grid is disabled.
            rewardListRoot.enabled     = true;
            rewardListRoot.Reposition();
        }
        if (rewardScrollView != null)
        {
            rewardScrollView.ResetPosition();
        }
    }
    private void UpdateRankListView()
    {
        if (m_infoProvider == null)
        {
            return;
        }

        if (rankListRoot != null)
        {
            OUtility.ClearChildren(rankListRoot.transform);
            IList<UIRankListItemInfo> list    = m_infoProvider.GetRankList();
            if (list == null|| list.Count == 0)
            {
                return ;
            }
            for (var i=0;i<list.Count; ++i)
            {
                CreateListItem(list[i], rankListRoot);
            }
        }        
        Invoke("FilterAndSortRankListItems", 0.0f);        
    }

    private void FilterAndSortRankListItems()
    {
        if (rankListRoot != null)
        {
            rankListRoot.Reposition();
        }
        if (rankScrollView != null)
        {
            rankScrollView.ResetPosition();
        }
    }
    private UIPvpRankListBaseItem CreateListItem(UIRankListItemBaseInfo itemInfo,UIGrid root)
    {
        if (root == null)
        {
            return null;
        }
        GameObject   prefab  =  null;

        if (itemInfo is UIRankListItemInfo)
        {
            prefab  = rankListItemPrefab;
        }
        else if (itemInfo is UIRankListRewardInfo)
        {
            prefab = rewardListPrefab; 
        }
              
        // An item type matching neither branch leaves prefab null.
        GameObject   item    = NGUITools.AddChild(root.gameObject,prefab);
                            
        UIPvpRankListBaseItem   rankItem  = item.GetComponent<UIPvpRankListBaseItem>();
        if (rankItem == null || ! rankItem.SetContent(itemInfo))
        {
            // Items the prefab cannot display are removed from the grid and not returned.
            root.RemoveChild(item.transform);
            NGUITools.Destroy(item);
            return null;
        }
        return rankItem;
    }
    //
    // Update screen content
    //
    private void HandleRankUpdate()
    {
        // Update while screen is visible.
        if (gameObject.activeSelf&&m_infoProvider != null)
        {
            SetContent();
            if (updatingRoot!=null && updatingRoot.gameObject.activeSelf)
            {
                NGUITools.SetActive(updatingRoot.gameObject,false);
            }
            if (panelRoot!=null)
            {
                NGUITools.SetActive(panelRoot.gameObject,true);
            }
        }
    }
    //
    // Update screen content
    //
    private void SetContent()
    {
        if (m_infoProvider == null)
        {
            return ;
        }
        UIRankOwnInfo   ownInfo = m_infoProvider.GetOwnInfo();
        if (ownInfo!=null)
        {
            // The tier displayed follows the player's own league, overriding any tab chosen
            // earlier.
            m_rankTier      =  ownInfo.rankTier;
            if (powerValue!=null)           { powerValue.text = UIUtility.NumFormat(ownInfo.rating); } 
            if (rankValue!=null)            { rankValue.text = UIUtility.NumFormat(ownInfo.rank); }
            if (rankTierValue!=null)        { UIUtility.SetTexture(rankTierValue,UIUtility.GetRankTierIcon((int)ownInfo.rankTier)); }
            if (leagueInfo!=null)           { leagueInfo.text = UIUtility.GetLocal("PVP/"+m_rankTier.ToString().ToUpper(),false); }
        }
        UpdateRankListView();
        if (rankTierTab!=null)
        {
            // The tab index is the enum value minus one, which assumes the league values start at
            // 1 in tab order. The false argument is passed to SwitchToTab unchanged.
            rankTierTab.SwitchToTab((int)m_rankTier-1,false);
        }
        // The reward view is rebuilt after the tab switch, since an unchanged tier makes the tab
        // handler skip it.
        UpdateRewardView();
    }
    //
    // Pass value
    //
    public object PassbyObject
    {
        set
        {
            // Unregister if previously registered and found IPvpRankInfoProvider.
            if (m_infoProvider != null)
            {
                m_infoProvider.OnRankUpdate   -= HandleRankUpdate;
                m_infoProvider = null;
            }
            // Register
            m_infoProvider = value as IPvpRankInfoProvider;
            if (m_infoProvider == null)
            {
                Debug.LogError("Passby of screen \"PvpRanking\" should implement IPvpRankInfoProvider");
                return ;
            }
            m_infoProvider.OnRankUpdate   += HandleRankUpdate;
            // Content is filled at once from cached data, and HandleRankUpdate refreshes it and
            // reveals the panel when new data arrives.
            SetContent();
        }
    }
    //
    // Guarante you should implement it.
    // While we change to city and come back manor screen by clicking button in 
    // city, this function will be called by engine frame. Because we don't want 
    // play the transition at that moment.
    //
    public void OnVisibleWithoutTransition()
    {
    }
    
    //
    // Should create model tweener object and record it.
    // Engine will call IsTransitionFinished function to check if all 
    // transition ended. So this function may be called more frames.
    //
    // Return true : this screen is OK to play transition (in). Engine
    //                 will call IsTransitionFinished function to check are they
    //                 all ended.
    // Retuen false : this screen is not able to play transition (in). Nothing
    //                 will be called next and IsTransitionFinished, even 
    //                 function "OnInitTransitionFinished" and "OnScreenTransitionFinished".
    //
    public bool BeginTransitionIn()
    {
        return false;
    }

    //
    // Should create model tweener object and record it.
    // Engine will call IsTransitionFinished function to check if all 
    // transition ended. So this function may be called more frames.
    //
    // Return true : this screen is OK to play transition (out). Engine
    //                 will call IsTransitionFinished function to check are they
    //                 all ended.
    // Retuen false : this screen is not able to play transition (out). Nothing
    //                 will be called next and IsTransitionFinished, even 
    //                 function "OnInitTransitionFinished" and "OnScreenTransitionFinished".
    //            
    public bool BeginTransitionOut()
    {
        return false;
    }
}
