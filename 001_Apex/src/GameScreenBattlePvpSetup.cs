/*
 * Runs the arena opponent-selection screen once a provider is passed in through PassbyObject. It
 * fills the resource labels, lays out one opponent slot per match team and shows the player's own
 * defence team as a 3D hero group whose stages open hero tips. Button clicks go to the provider,
 * which answers through two events: a match refresh lays out the opponent slots again, and a
 * select-view refresh opens the opponent team panel for the current pick. m_selectIndex links
 * these paths: HandleTeamItemSelect sets it, the fight and select-view paths read it, and closing
 * the panel or disabling the screen sets it back to -1.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// 竞技场对战设置界面
/// </summary>
public class GameScreenBattlePvpSetup : MonoBehaviour, IGameResourceUpdate, IGameScreen
{
    /// <summary>
    /// Source of all data and actions for the screen. It is null until PassbyObject gets an
    /// IBattlePvpInfoProvider, and the click handlers do nothing while it is null.
    /// </summary>
    IBattlePvpInfoProvider m_infoprovider;
    /// <summary>
    /// Match list read from the provider by SetMatchList and SetSelectViewContent. Entry i goes
    /// with opponentList slot i and with the index sent to the provider when selecting and
    /// fighting.
    /// </summary>
    IList<UIPVPPlayerTeamInfo> m_matchTeams;

    /// <summary>
    /// Index in posSets of the layout last used; SetMatchList always picks a different one when
    /// posSets has more than one entry.
    /// </summary>
    public int curPosSetIndex;
    /// <summary>
    /// Other layouts for the opponent slots; SetMatchList moves opponentList[i] to posList[i] of
    /// the chosen set.
    /// </summary>
    public PVPMatchPosSet[] posSets;

    public UIButton btnEdit;
    public UIButton btnRedeem;
    public UIButton btnRefresh;
    public UIButton btnBack;
    public UIButton btnFight;
    public UIButton btnRankings;
    public UIButton btnRule;
    public UIButton btnHistory;

    public UIGameResourcePanel resPanel;
    public UILabel refreshValue;
    public UILabel costTicketValue;

    /// <summary>
    /// Opponent slots: slot i shows match team i, or is hidden when there is no team for it.
    /// </summary>
    public UISelectPvpOpponentItem[] opponentList;

    public UIPvpTeamPanel oppTeam;
    public UIButton btnSmallClose;

    public Transform refillTicketView; //刷新界面
    public UIButton btnRefillClose;
    public UIButton btnRefillConfirm;
    public UILabel refillCostValue;
    public UILabel refillNotice;

    public UITexture defenseTeamView;
    /// <summary>
    /// Selected opponent index, or -1 when nothing is selected; every use checks it against the
    /// match list or the slot array first.
    /// </summary>
    int m_selectIndex = -1;
    /// <summary>
    /// Made on the first UpdateDefenseView and reused after that, so the component is added to this
    /// GameObject only once.
    /// </summary>
    UI3DHeroGroup m_defense3dPreview;

    public Transform updatingRoot;
    public Transform heroTipPosition;
    /// <summary>
    /// Tip data for each own defence hero, in the same order as the 3D preview stages, so a stage
    /// Index picks the right tip.
    /// </summary>
    IList<UIBattlePveHeroInfo> m_defendHeroes;

    /// <summary>
    /// Binds each button to its handler once; buttons left empty in the inspector are skipped.
    /// </summary>
    void Awake()
    {
        UIScreenBlur.Init(this.gameObject);

        if (btnFight != null)
        {
            EventDelegate.Add(btnFight.onClick, OnBtnFightClick);
        }

        if (btnRefresh != null)
        {
            EventDelegate.Add(btnRefresh.onClick, OnBtnRefreshClick);
        }

        if (btnRedeem != null)
        {
            EventDelegate.Add(btnRedeem.onClick, OnBtnRedeemClick);
        }

        if (btnEdit != null)
        {
            EventDelegate.Add(btnEdit.onClick, OnBtnEditClick);
        }

        if (btnBack != null)
        {
            EventDelegate.Add(btnBack.onClick, OnBtnBackClick);
        }

        if (btnSmallClose != null)
        {
            EventDelegate.Add(btnSmallClose.onClick,onBtnSmallCloseClick);
        }

        if (btnRankings != null)
        {
            EventDelegate.Add(btnRankings.onClick, OnBtnRankingsClick);
        }
        if (btnRule != null)
        {
            EventDelegate.Add(btnRule.onClick, OnBtnRuleClick);
        }
        if (btnRefillClose != null)
        {
            EventDelegate.Add(btnRefillClose.onClick, OnBtnRefillCloseClick);
        }
        if (btnRefillConfirm != null)
        {
            EventDelegate.Add(btnRefillConfirm.onClick, OnBtnRefillConfirmClick);
        }
        if(btnHistory != null)
        {
            EventDelegate.Add(btnHistory.onClick, OnBtnHistoryClick);
        }
    }

    /// <summary>
    /// Starts the map music only when none is playing, and registers the fight button under
    /// "PvpFightOpponent", the key that OnBtnFightClick checks with ButtonMgr.
    /// </summary>
    void OnEnable()
    {
        if (!BackgroundMusicMgr.IsPlaying)
        {
            BackgroundMusicMgr.Crossfade(GameCore.Configuration["MusicMap"]);
        }

        if (btnFight != null)
        {
            GameButton.ScriptSetup(btnFight.gameObject, "PvpFightOpponent");
        }
    }

    private void OnBtnRuleClick()
    {
        if (m_infoprovider != null)
        {
            m_infoprovider.Rule();
        }
    }

    void OnBtnRefillCloseClick()
    {
        if (refillTicketView != null)
        {
            NGUITools.SetActive(refillTicketView.gameObject, false);
        }
    }

    /// <summary>
    /// The refill popup stays open when the provider's Refill returns false.
    /// </summary>
    void OnBtnRefillConfirmClick()
    {
        if (m_infoprovider != null && m_infoprovider.Refill())
        {
            OnBtnRefillCloseClick();
        }
    }

    void OnBtnHistoryClick()
    {
        if(m_infoprovider != null)
        {
            m_infoprovider.History();
        }
    }

    void OnBtnRankingsClick()
    {
        if (m_infoprovider != null)
        {
            m_infoprovider.Rankings();
        }
    }

    void OnBtnRedeemClick()
    {
        if (m_infoprovider != null)
        {
            m_infoprovider.Redeem();
        }
    }

    /// <summary>
    /// A fight needs a provider, ButtonMgr approval for "PvpFightOpponent" and a selected index
    /// inside the match list. The provider gets the index as a decimal string, e.g. "2" for the
    /// third opponent.
    /// </summary>
    void OnBtnFightClick()
    {
        if (m_infoprovider != null)
        {
            if (!ButtonMgr.Instance.NotifyButtonActivate("PvpFightOpponent"))
            {
                return;
            }

            if (m_matchTeams != null && m_selectIndex > -1 && m_selectIndex < m_matchTeams.Count)
            {
                UIPVPPlayerTeamInfo team = m_matchTeams[m_selectIndex];
                m_infoprovider.Fight(m_selectIndex.ToString());
            }
        }
    }

    void OnBtnRefreshClick()
    {
        if (m_infoprovider != null && m_infoprovider.Refresh())
        {
            // After a successful refresh the opponent panel is closed and the old selection is
            // dropped.
            onBtnSmallCloseClick();
        }
    }

    void OnBtnEditClick()
    {
        // Editing goes through ButtonMgr under "PvpDefTeam" before the provider is asked.
        if (m_infoprovider != null && ButtonMgr.Instance.NotifyButtonActivate("PvpDefTeam"))
        {
            m_infoprovider.EditTeam();
        }
    }

    void OnBtnBackClick()
    {
        if (m_infoprovider != null)
        {
            m_infoprovider.Back();
        }
    }

    /// <summary>
    /// Clears the cached match data and the selection so the screen starts with nothing picked when
    /// shown again; the provider event subscriptions are kept.
    /// </summary>
    void OnDisable()
    {
        m_matchTeams = null;
        m_selectIndex = -1;
        m_defendHeroes = null;
    }

    /// <summary>
    /// Hides the opponent panel, unmarks the selected slot if the index is in range, resets the
    /// selection to -1 and redraws the own defence team view.
    /// </summary>
    void onBtnSmallCloseClick()
    {
      
        if (oppTeam != null)
        {
            NGUITools.SetActive(oppTeam.gameObject,false);
        }

        if (opponentList != null && opponentList.Length > m_selectIndex && m_selectIndex >= 0)
        {
            UISelectPvpOpponentItem item = opponentList[m_selectIndex];
            if (item != null)
                item.SetSelected(false);
        }

        m_selectIndex = -1;
        UpdateDefenseView();
    }
        
    /// <summary>
    /// Handler for OnPvpMatchSelectViewRefresh: reads the match list again, then shows the team at
    /// m_selectIndex in oppTeam. With no valid pick the panel is left as it is.
    /// </summary>
    void SetSelectViewContent()
    {
        m_matchTeams = m_infoprovider.GetMatchList();

        int index = m_selectIndex;
        if (m_matchTeams == null || index < 0 || index >= m_matchTeams.Count)
        {
            return;
        }

        UIPVPPlayerTeamInfo team = m_matchTeams[index];

       

        if (oppTeam != null)
        {
            NGUITools.SetActive(oppTeam.gameObject, true);
            oppTeam.SetContent(team);
        }
    }


    void SetMatchList()
    {
        if (m_infoprovider == null)
        {
            return;
        }

        PVPMatchPosSet posSet = null;
        if (posSets != null && posSets.Length > 0)
        {
            // Range with int bounds leaves out the upper bound, so index is in [0, Length).
            // Example with 3 sets and curPosSetIndex 1: a roll of 1 becomes (1+1)%3 = 2, and a
            // roll of 0 stays 0. With a single set the result is always 0.
            int index = UnityEngine.Random.Range(0, posSets.Length);
            // 和当前相同时，切换到下一个
            if (index == curPosSetIndex)
                curPosSetIndex = (index + 1) % posSets.Length;
            else
                curPosSetIndex = index;
            posSet = posSets[curPosSetIndex];
        }

        if (opponentList != null)
        {
            m_matchTeams = m_infoprovider.GetMatchList();
            for (int i = 0; i < opponentList.Length; i++)
            {
                UISelectPvpOpponentItem item = opponentList[i];
                if (item != null)
                {
                    if (posSet != null)
                    {
                        // posList is read by slot index, so each set needs at least as many
                        // positions as opponentList has entries.
                        item.transform.localPosition = posSet.posList[i].localPosition;
                    }

                    if (m_matchTeams != null && m_matchTeams.Count > i)
                    {
                        UIPVPPlayerTeamInfo team = m_matchTeams[i];
                        if (team != null)
                        {
                            item.SetContent(team, i);
                            NGUITools.SetActive(item.gameObject, true);
                            // continue skips the hide step below for slots that got a team.
                            continue;
                        }
                    }

                    // Slots past the end of the list, or holding a null team, get null content and
                    // are hidden.
                    item.SetContent(null, i);
                    NGUITools.SetActive(item.gameObject, false);
                }
            }
        }
    }

    /// <summary>
    /// Full refresh when a provider is set: resources, ticket cost, opponent slots, then the
    /// updating indicator and opponent panel are hidden and the defence team is redrawn.
    /// </summary>
    void SetContent()
    {
        if (m_infoprovider == null)
        {
            return;
        }
        SetResource(true);

        if (costTicketValue != null)
        {
            // NGUI colour tag: red when tickets are below the cost, e.g. 2 tickets against a cost
            // of 5 shows "[ff0000]5"; otherwise the plain number.
            string colorTag = m_infoprovider.ticket < m_infoprovider.ticketCost ? "[ff0000]{0}": "{0}";
            costTicketValue.text = string.Format(colorTag, m_infoprovider.ticketCost);
        }

        SetMatchList();

        if (updatingRoot != null && updatingRoot.gameObject.activeSelf)
        {
            NGUITools.SetActive(updatingRoot.gameObject, false);
        }

        if (oppTeam != null)
        {
            NGUITools.SetActive(oppTeam.gameObject, false);
        }

        UpdateDefenseView();
    }

    /// <summary>
    /// Rebuilds m_defendHeroes from the provider's own team and gives the same heroes, in the same
    /// order, to the 3D preview so stage indexes match tip entries.
    /// </summary>
    void UpdateDefenseView()
    {
        UIPVPPlayerTeamInfo team = m_infoprovider.GetOwnTeam();

        m_defendHeroes = new List<UIBattlePveHeroInfo>();
        if (defenseTeamView != null)
        {
            NGUITools.SetActive(defenseTeamView.gameObject, true);
            if (m_defense3dPreview == null)
            {
                m_defense3dPreview = this.gameObject.AddComponent<UI3DHeroGroup>();
                // Stage selections in the preview are sent to OnHeroGroupStageSelect.
                m_defense3dPreview.Init(defenseTeamView, OnHeroGroupStageSelect, false);
            }      	

            if(m_defense3dPreview != null)
            {
                List<HeroGroupViewer.HeroInfo> preview = new List<HeroGroupViewer.HeroInfo>();          
                foreach (UIBattlePlayerHeroInfo playerHero in team.heroes)
                {
                    preview.Add(playerHero.ToGroupViewerInfo());
                    // Tip info is created from the hero id, then its rank, level, stars and
                    // ability level are overwritten with this team's values.
                    UIBattlePveHeroInfo tips = SnapshotUtility.CreateHeroTipsInfo(playerHero.id);
                    tips.colorRank = playerHero.colorRank;
                    tips.level = playerHero.level;
                    tips.starRating = playerHero.starRating;
                    tips.ability.abilityLevel = playerHero.abilityLevel;
                    m_defendHeroes.Add(tips);
                }
                m_defense3dPreview.SetModel(preview);
            }
  		    NGUITools.SetActive(defenseTeamView.gameObject,true); 
        }

    }

    /// <summary>
    /// On select, shows the tip for the stage's hero at heroTipPosition, or at the origin if none
    /// is set; indexes outside m_defendHeroes are ignored. On deselect, hides any tooltip.
    /// </summary>
    void OnHeroGroupStageSelect(bool isSelected, HeroGroupViewerStage stage)
    {
        if (isSelected)
        {
            if (m_defendHeroes != null && stage != null && stage.Index >= 0 && stage.Index < m_defendHeroes.Count)
            {
                Vector3 pos = heroTipPosition != null ? heroTipPosition.localPosition : Vector3.zero;
                GameUI.Common.ShowHeroTips(pos, m_defendHeroes[stage.Index]);
            }
            
        }
        else
        {
            GameUI.Common.HideToolTips();
        }
    }

    /// <summary>
    /// Opens the refill popup with the formatted refill cost and a localized notice that uses
    /// maxTicket as {0} and refillCost as {1}.
    /// </summary>
    void ShowRefillView()
    {
        if (m_infoprovider == null)
        {
            return;
        }
        if (refillTicketView != null)
        {
            NGUITools.SetActive(refillTicketView.gameObject, true);
        }

        if (refillCostValue != null)
        {
            refillCostValue.text = UIUtility.NumFormat(m_infoprovider.refillCost);
        }

        if (refillNotice != null)
        {
            refillNotice.text = string.Format(I2.Loc.ScriptLocalization.Get("PVP/REFILL_COST_NOTICE"), m_infoprovider.maxTicket, m_infoprovider.refillCost);
        }
    }

    /// <summary>
    /// A pick must be inside the match list and pass ButtonMgr under "PvpOpponent_" plus the index,
    /// e.g. "PvpOpponent_1".
    /// </summary>
    void HandleTeamItemSelect(int index)
    {
        if (m_matchTeams == null || index < 0 || index >= m_matchTeams.Count)
        {
            return;
        }
        if (!ButtonMgr.Instance.NotifyButtonActivate("PvpOpponent_" + index))
        {
            return;
        }

        // The index is stored before the ticket check, so a pick that opens the refill popup still
        // becomes the current selection.
        m_selectIndex = index;

        UIPVPPlayerTeamInfo team = m_matchTeams[index];
        // Too few tickets for this team's fightCost opens the refill popup instead of selecting; a
        // null team skips the check.
        if (team != null && m_infoprovider.ticket < team.fightCost)
        {
            ShowRefillView();
            return;
        }

        // index + string.Empty turns the index into text, the same form Fight receives.
        m_infoprovider.SelectOpponent(index + string.Empty);

        // 显示中间选中的
        for (int i = 0; i < opponentList.Length; i++)
        {
            UISelectPvpOpponentItem item = opponentList[i];
            if (item != null)
            {
                // Compares against each item's own index field, not the loop position.
                item.SetSelected(m_selectIndex == item.index);
            }
        }

        if (defenseTeamView != null)
        {
            // The own defence view is hidden while an opponent is picked; UpdateDefenseView,
            // called from onBtnSmallCloseClick, shows it again.
            NGUITools.SetActive(defenseTeamView.gameObject, false);
        }
    }

    /// <summary>
    /// Handler for OnPvpMatchRefresh: lays out the slots again and hides the updating indicator,
    /// leaving m_selectIndex unchanged.
    /// </summary>
    void HandleRefreshMatch()
    {
        SetMatchList();

        if (updatingRoot != null && updatingRoot.gameObject.activeSelf)
        {
            NGUITools.SetActive(updatingRoot.gameObject, false);
        }
    }

    void SetResource(bool isInit = false)
    {
        if (m_infoprovider == null)
        {
            return;
        }

        if (refreshValue != null)
        {
            // The refresh cost turns red when it is more than the gold held, e.g. cost 50 with 30
            // gold; otherwise it uses colour E7AA5A.
            string colorTag = m_infoprovider.refreshCost > m_infoprovider.gold ? "[ff0000]{0}" : "[E7AA5A]{0}";
            refreshValue.text = string.Format(colorTag, m_infoprovider.refreshCost);
        }

        if (resPanel != null)
        {
            resPanel.SetResource(isInit);
        }
    }

    #region IGameResourceUpdate implementation

    public void HandleResourceUpdate()
    {
        SetResource(false);
    }

    #endregion

    #region IGameScreen implementation

    public object PassbyObject
    {
        set
        {
            IBattlePvpInfoProvider provider = value as IBattlePvpInfoProvider;
            // Detaching from the previous provider first keeps the handlers from being added twice
            // when the screen is reused.
            if (m_infoprovider != null)
            {
                m_infoprovider.OnPvpMatchRefresh -= HandleRefreshMatch;
                m_infoprovider.OnPvpMatchSelectViewRefresh -= SetSelectViewContent;
                m_infoprovider = null;
            }
            // A value that is not a provider leaves the screen with no provider after the error is
            // logged.
            if (provider == null)
            {
                Debug.LogError("Passby of screen \"BattlePvpSetup\" should implement IBattlePvpInfoProvider");
                return;
            }
            m_infoprovider = provider;

            // Content is filled before the events are subscribed.
            SetContent();
            if (m_infoprovider != null)
            {
                m_infoprovider.OnPvpMatchRefresh += HandleRefreshMatch;
                m_infoprovider.OnPvpMatchSelectViewRefresh += SetSelectViewContent;
            }
        }
    }

    public void OnVisibleWithoutTransition()
    {
        if (m_infoprovider != null)
        {
            m_infoprovider.OnScreenVisable();
        }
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
