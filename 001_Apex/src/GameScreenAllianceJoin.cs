/*
 * Runs the screen for a player without an alliance: browsing and searching alliances, applying,
 * withdrawing and creating one. The provider arrives through PassbyObject, which unsubscribes any
 * earlier provider, shows the loading root and subscribes to search-result and join-update events.
 * The first join update calls SetContent, which swaps the loading root for the panel and lists
 * joinable alliances. Tab changes switch between the join list and the create view with its cost,
 * and the gem label tracks the local player's gems.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GameScreenAllianceJoin : MonoBehaviour, IGameResourceUpdate, IGameScreen
{
    public UIButton btnBack;

    public UILabel gemValue;

    /// <summary>
    /// Replaced through PassbyObject, which unsubscribes the previous provider before taking the
    /// new one.
    /// </summary>
    public IAllianceJoinInfoProvider m_infoProvider;

    public Transform updatingRoot;

    public Transform panelRoot;

    public TabManager tabMgr;

    public UIAllianceSearchView joinView;

    public UIAllianceCreateView createView;

    public UIAllianceLogoSelectPopPanel logoSelectPanel;

    #region IGameResourceUpdate implementation
    private void Awake()
    {
        if (null != btnBack)
            EventDelegate.Add(btnBack.onClick, HandleBtnBackClick);
    }

    /// <summary>
    /// Shows only the local player's gem currency; called at setup and on every resource update.
    /// </summary>
    private void SetResource()
    {
        Player localPlayer = PlayerMgr.Instance.GetLocalPlayer();

        if (null != gemValue)
        {
            gemValue.text = localPlayer.gemCurrency.ToString();
        }
    }

    public void HandleResourceUpdate()
    {
        SetResource();
    }

    private void Disable()
    {
        if (null != logoSelectPanel)
            NGUITools.SetActive(logoSelectPanel.gameObject, false);
    }

    #endregion

    #region IGameScreen implementation
    public object PassbyObject 
    {
        set
        {
            if (null != m_infoProvider)
            {
                m_infoProvider.OnSearchResult -= HandleOnSearchResult;

                m_infoProvider.OnAllianceJoinUpdate -= HandleOnAllianceJoinUpdate;

                m_infoProvider = null;
            }

            // A value of the wrong type leaves the field null, so the handlers below do nothing.
            m_infoProvider = value as IAllianceJoinInfoProvider;

            if (null == m_infoProvider)
            {
                Debug.LogError("Passby of screen \"Alliance\" should implement IAllianceInfoProvider");

                return;
            }

            if (null != updatingRoot)
                NGUITools.SetActive(updatingRoot.gameObject,true);

            if (null != panelRoot)
                NGUITools.SetActive(panelRoot.gameObject, false);
             
            SetResource();

            m_infoProvider.OnSearchResult += HandleOnSearchResult;

            m_infoProvider.OnAllianceJoinUpdate += HandleOnAllianceJoinUpdate;
        }
    }

    #endregion

    /// <summary>
    /// Only the filters "join" and "create" do anything. Choosing "join" rebuilds the list from the
    /// provider's full join list, replacing any search results on show.
    /// </summary>
    private void OnTabFilterChanged(string filter)
    {
        if (null != m_infoProvider)
        {
            switch (filter)
            {
                case "join":
                {
                    if (null != joinView)
                        joinView.CreatItems(m_infoProvider.GetJoinList());
                    break;
                }

                case "create":
                {
                    if (null != createView)
                        createView.SetContent(m_infoProvider.createCost);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Search results replace the whole list in the join view.
    /// </summary>
    private void HandleOnSearchResult(ICollection<UIAllianceItemBaseInfo> resultList)
    {
        if (null != joinView)
            joinView.CreatItems(resultList);
    }

    private void HandlePopSelectLogoPanel(int logoIndex)
    {
        if (null == m_infoProvider)
            return;

        if (null != logoSelectPanel)
        {
            NGUITools.SetActive(logoSelectPanel.gameObject, true);

            logoSelectPanel.SetInfo(logoIndex, m_infoProvider.GetLogoList());
        }
    }

    private void HandleLogoSelect(int logoIndex)
    {
        if (null != createView)
            createView.SetLogoIcon(logoIndex);
    }

    private void HandleOnAllianceJoinUpdate()
    {
        SetContent();
    }

    /// <summary>
    /// Checks run in order: gems against createCost, then an empty name, then an empty declaration;
    /// the first failure shows its localized warning and stops. With createCost 500 and 300 gems,
    /// the gem warning shows even if the name is also empty. The return value of CreateAlliance is
    /// not acted on here.
    /// </summary>
    private void HandleAllianceCreateReq(UIAllianceItemBaseInfo allianceInfo)
    {
        if (null == m_infoProvider)
            return;

        Player localPlayer = PlayerMgr.Instance.GetLocalPlayer();

        if (localPlayer.gemCurrency < m_infoProvider.createCost)
        {
            GameUI.Message(UIUtility.GetLocal("ERROR/ALLIANCE_CREATE_LACK_FOR_CRYSTAL"), GameUI.MessageType.Warning);

            return;
        }

        if (string.IsNullOrEmpty(allianceInfo.nameValue))
        {
            GameUI.Message(UIUtility.GetLocal("ERROR/ALLIANCE_CREATE_NAME_EMPTY"), GameUI.MessageType.Warning);

            return;
        }

        if (string.IsNullOrEmpty(allianceInfo.declaration))
        {
            GameUI.Message(UIUtility.GetLocal("ERROR/ALLIANCE_CREATE_DECLARATION_EMPTY"), GameUI.MessageType.Warning);

            return;
        }

        if (m_infoProvider.CreateAlliance(allianceInfo))
        {

        }
    }

    private void HandleBtnBackClick()
    {
        if (null != m_infoProvider)
            m_infoProvider.JoinTurnBack();
    }

    private void HandleAllianceSearch(string searchStr)
    {
        if (null != m_infoProvider)
            m_infoProvider.Search(searchStr);
    }

    /// <summary>
    /// The alliance id is passed straight to the provider; the visible change comes from later
    /// provider events.
    /// </summary>
    private void HandleAllianceWithdraw(string id)
    {
        if (null != m_infoProvider)
            m_infoProvider.WithdrawAlliance(id);
    }

    private void HandleAllianceJoin(string id)
    {
        if (null != m_infoProvider)
            m_infoProvider.JoinAlliance(id);
    }

    /// <summary>
    /// Swaps the loading root for the panel and fills the join list; runs on each join update.
    /// </summary>
    private void SetContent()
    {
        if (null == m_infoProvider)
            return;

        if (null != updatingRoot)
            NGUITools.SetActive(updatingRoot.gameObject, false);

        if (null != panelRoot)
            NGUITools.SetActive(panelRoot.gameObject, true);

        if (null != joinView)
            joinView.CreatItems(m_infoProvider.GetJoinList());
    }

    #region IGameScreen implementation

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
