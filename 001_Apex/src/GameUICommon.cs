/*
 * Drives the shared in-game HUD. Awake wires the header and side buttons to handlers that open
 * shops, mail, quests, dialogs or context switches. RefreshButtons shows or hides the settings and
 * options buttons for the current screen, and runs after each screen switch and after each
 * player-info refresh. Update polls several managers for notification badges at most once per
 * UPDATE_NOTIFICATION_INTERVAL seconds of real time. The top-right menu slides on a tween whose
 * finish callback flips the open state and releases a lock. The tooltip methods pick one popup per
 * item type, fill it, position it and play a sound, and HideToolTips closes every popup.
 */
using UnityEngine;

public class GameUICommon : MonoBehaviour
{
	/// <summary>
	/// Seconds of real time between badge refreshes. With 3, a change in mail or quest state can
	/// take up to about 3 seconds to show on a badge.
	/// </summary>
	const float UPDATE_NOTIFICATION_INTERVAL = 3f;

	#region Inspector

	#region Top Left
	public UIPlayerInfoPanel panelPlayer;
	#endregion
	#region Top Right
	public Transform topRightMenumPanel;
	public UIButton buttonSettings;
	public UIButton buttonOptions;
		#endregion

		#region Chat
		[Header("Chat And Top Log Controller panels")]
		public GamePanelLog panelLog;
		public GamePanelMessage panelMessage;
		public GamePanelChat panelChat;
		public GamePanelChatToggle[] panelChatToggleList;

		public GamePanelTutorial panelTutorial;
		#endregion

		#region Debug
		[Header("Debug")]
		public GameObject panelDebug;
		#endregion

	#region Tips
	public UIPopOpponentHeroPanel popHeroPanel;
	public UIPopLootItemPanel popItemPanel;
	public UIPopLootItemPanel popStonePanel;
	public UIPopLootCommonPanel popCommonPanel;
	public UIRunePopInfoPanel popRunePanel;
	public UIPopResTips popResTips;
	#endregion

	#region Loading Screen
	public GameScreenLoading screenLoading;
	#endregion

	#region Notification
	/// <summary>
	/// Holds the source of the player panel's data. Set it through PlayerInfoProvider so the
	/// change-event subscription stays in step with this field.
	/// </summary>
	IPlayerInfoProvider m_playerInfoProvider;

	public Transform notificationMail;
    public Transform notificationQuest;
    public Transform notificationMenu;
    public Transform notificationDaily;
    public Transform notificationPackage;
	public Transform notificationQuestionnaire;
    /// <summary>
    /// Real-time deadline for the next badge refresh. It starts at 0, so the first Update refreshes
    /// at once.
    /// </summary>
    float m_updateNotificationTime;
	#endregion
	#region Left Bottom
	public UIButton buttonHelp;
    public UIButton buttonQuest;
    public UIButton buttonMail;
    public UIButton buttonPackage;
    public UIButton buttonEvent;
    public UIButton buttonPromotion;
    #endregion
    #region Right Bottom
    public TweenPosition topRightTween;
    public Transform topRightTran;
    public UIButton buttonTopRightMenu;
    public Transform arrowOn;
    public Transform arrowOff;
    public UIButton btnDailyLogin;
	public UIButton buttonQuestionnaire;
	public GameObject questionnaireRoot;

	#endregion
	#region Screen Blue
	public UIPanelScreenBlur screenBlur;
	#endregion

	#region Common Buff Panel
	public UICommonBuffPanel commonBuffPanel;
	public UICommonBuffPanel commonPromotionPanel;
	/// <summary>
	/// Activates the buff panel and hands it the provider. Nothing in this class hides the panel
	/// again, and a missing panel makes the call do nothing.
	/// </summary>
	public void SetCommonBuff(IUICommonBuffInfoProvider provider)
	{
		if (commonBuffPanel != null)
		{
			NGUITools.SetActive(commonBuffPanel.gameObject, true);
			commonBuffPanel.SetContent(provider);
		}
	}
	public void SetCommonPromotion(IUICommonPromotionInfoProvider provider)
	{
		if (commonPromotionPanel != null)
		{
			NGUITools.SetActive(commonPromotionPanel.gameObject, true);
			commonPromotionPanel.SetContent(provider);
		}
	}
	#endregion

	#endregion

		/// <summary>
		/// Launches the promotion shop and buff snapshot singletons each time this component is
		/// enabled, not only the first time.
		/// </summary>
		void OnEnable()
		{
			PromotionShopMgr.Instance.Launch();
			PlayerBuffsSnapshot.Instance.Launch();
		}

		#region Public interface

		/// <summary>
		/// Assigning the provider that is already set skips re-subscription but still refreshes the
		/// panel. A different provider has this handler removed from the old one first, so the old
		/// provider stops triggering refreshes. Assigning null drops the subscription, and the
		/// refresh then returns early.
		/// </summary>
		public IPlayerInfoProvider PlayerInfoProvider
    {
        get { return m_playerInfoProvider; }
        set
        {
            if (m_playerInfoProvider == value)
            {
                UpdatePlayerInfo();
                return;
            }
            if (m_playerInfoProvider != null)
                m_playerInfoProvider.onPlayerInfoChanged -= HandleOnPlayerInfoChanged;
            m_playerInfoProvider = value;
            if (m_playerInfoProvider != null)
                m_playerInfoProvider.onPlayerInfoChanged += HandleOnPlayerInfoChanged;
            UpdatePlayerInfo();
        }
    }


    #endregion

    #region Unity events

    /// <summary>
    /// Each hookup is guarded against null, so this component works on layouts that lack some of
    /// the buttons.
    /// </summary>
    void Awake()
    {
        if (buttonSettings != null)
            EventDelegate.Add(buttonSettings.onClick, HandleOnButtonSettingsClick);

        if (buttonOptions != null)
            EventDelegate.Add(buttonOptions.onClick, HandleOnButtonOptionsClick);
        
		// Subscribed to a static event; removed in OnDestroy so it does not outlive this
		// component.
		GameUI.OnScreenSwitchEnd += HandleOnScreenSwitchEnd;

		if (panelTutorial != null)
			NGUITools.SetActive(panelTutorial.gameObject, true);

        if (buttonPackage != null)
        {
            EventDelegate.Add(buttonPackage.onClick, OnButtonPackageClick);
        }

        if (buttonHelp != null)
        {
            EventDelegate.Add(buttonHelp.onClick, OnButtonHelpClick);
        }

        if (buttonEvent != null)
        {
            EventDelegate.Add(buttonEvent.onClick, OnButtonEventClick);
        }

        if (buttonQuest != null)
        {
            EventDelegate.Add(buttonQuest.onClick, OnButtonQuestClick);
        }

        if (buttonMail != null)
        {
            EventDelegate.Add(buttonMail.onClick, OnButtonMailClick);
        }

        if (buttonPromotion != null)
        {
            EventDelegate.Add(buttonPromotion.onClick, OnButtonPromotionClick);
        }

        if (buttonTopRightMenu != null)
        {
            EventDelegate.Add(buttonTopRightMenu.onClick, BtnTopRightMenuClicked);
        }

        if (topRightTween != null)
        {
            topRightTween.SetOnFinished(TopRightPlayerFinished);
        }

        if (btnDailyLogin != null)
        {
            EventDelegate.Add(btnDailyLogin.onClick, BtnDailyLogin);
            // The daily login button is wired in any case, but it stays disabled unless the
            // "DailyRewardEnable" flag is true. A missing flag counts as false.
            btnDailyLogin.isEnabled = GameCore.Configuration.GetBool("DailyRewardEnable", false);
        }

		if (buttonQuestionnaire != null)
		{
			EventDelegate.Add(buttonQuestionnaire.onClick, OnButtonQuestionnaireClick);
		}

	}

	void OnDestroy()
	{
		GameUI.OnScreenSwitchEnd -= HandleOnScreenSwitchEnd;
	}

	/// <summary>
	/// Rebuilds every badge from the managers' current state. The package badge is always forced
	/// off. The menu badge shows only while the top-right menu is closed and either mail or quest
	/// has a notice. For example, a mail notice with the menu open hides the menu badge.
	/// </summary>
	void UpdateNotification()
	{
		bool hasQuestNotice = QuestMgr.Instance.GetCommonNotice();
		bool hasMailNotice = MailMgr.Instance.GetMailNotice();

		if (notificationQuest != null)
        {
            NGUITools.SetActive(notificationQuest.gameObject, hasQuestNotice);
        }

        if (notificationMail != null)
        {
            NGUITools.SetActive(notificationMail.gameObject, hasMailNotice);
        }

        if (notificationDaily != null)
        {
            NGUITools.SetActive(notificationDaily.gameObject, PlayerSnapshot.CanClaimDailyReward());
        }

        if (notificationMenu != null)
        {
            NGUITools.SetActive(notificationMenu.gameObject, !m_isTopRightMenuActive && (hasMailNotice || hasQuestNotice));
        }

        if (notificationPackage != null)
        {
            NGUITools.SetActive(notificationPackage.gameObject, false);
        }

		if (notificationQuestionnaire != null)
		{
			NGUITools.SetActive(notificationQuestionnaire.gameObject, QuestionnaireMgr.Instance.HasNoficiation);
		}

		// The deadline is measured from this refresh, so the interval runs between refreshes
		// rather than on a fixed clock.
		m_updateNotificationTime = Time.realtimeSinceStartup + UPDATE_NOTIFICATION_INTERVAL;
    }

    /// <summary>
    /// Checks the deadline every frame, so a refresh runs on the first frame at or after it.
    /// </summary>
    void Update()
    {
        float curTime = Time.realtimeSinceStartup;
        if (m_updateNotificationTime <= curTime)
        {
            UpdateNotification();
        }
    }
    /// <summary>
    /// Flips only when a slide tween finishes, so it describes the settled state and not the
    /// animation in progress.
    /// </summary>
    bool m_isTopRightMenuActive = false;
    /// <summary>
    /// Set when a slide starts and cleared in TopRightPlayerFinished. While it is set, further
    /// clicks are ignored.
    /// </summary>
    bool m_topRightMenuPlayLock = false;

    /// <summary>
    /// Ignores clicks while a slide plays, so a double tap cannot reverse a tween that has not
    /// finished. When opening, the menu object is activated before playing forward so it is visible
    /// during the slide. When closing, it stays active until the finish callback hides it.
    /// </summary>
    void BtnTopRightMenuClicked()
    {
        if (m_topRightMenuPlayLock)
        {
            return;
        }
        if (topRightTran == null || topRightTween == null)
        {
            return;
        }
        m_topRightMenuPlayLock = true;
        if (m_isTopRightMenuActive)
        {
            topRightTween.PlayReverse();
        }
        else
        {
            NGUITools.SetActive(topRightTran.gameObject, true);
            topRightTween.PlayForward();
        }
    }

    void BtnDailyLogin()
    {
        PlayerSnapshot.OpenDailyLogin();
    }

    /// <summary>
    /// Runs once per finished tween. It toggles the open state, syncs both arrows and the menu
    /// object to that state, and releases the click lock last.
    /// </summary>
    void TopRightPlayerFinished()
    {
        m_isTopRightMenuActive = !m_isTopRightMenuActive;
        if (arrowOn != null)
        {
            NGUITools.SetActive(arrowOn.gameObject, m_isTopRightMenuActive);
        }
        if (arrowOff != null)
        {
            NGUITools.SetActive(arrowOff.gameObject, !m_isTopRightMenuActive);
        }
        NGUITools.SetActive(topRightTran.gameObject, m_isTopRightMenuActive);
        m_topRightMenuPlayLock = false;
    }

    void OnButtonPackageClick() 
    {
        PremiumShopMgr.Instance.OpenShop("packages", string.Empty);
    }

    void OnButtonEventClick() 
    {
    }

    void OnButtonHelpClick() 
    {
        OIxnelix.ShowConversation();
    }

    /// <summary>
    /// When ButtonMgr's NotifyButtonActivate returns false for "MailBox", the click does nothing
    /// and no mail list request is sent.
    /// </summary>
    void OnButtonMailClick() 
    {
        if (!ButtonMgr.Instance.NotifyButtonActivate("MailBox"))
            return;

        PlayerMessage.SendMailListReq();
    }

    /// <summary>
    /// Goes through the same ButtonMgr gate with "QuestBox". It then records the tutorial condition
    /// before switching into the quest context, passing QuestMgr as "Snapshot" and a BI tag.
    /// </summary>
    void OnButtonQuestClick() 
    {
        if (!ButtonMgr.Instance.NotifyButtonActivate("QuestBox"))
            return;

        TutorialMgr.Instance.AddEventCondition(TutorialEventCondition.In_Quest);
        ClientContext.Instance.SwitchIn(ContextNodeType.Quest,
            "Snapshot", QuestMgr.Instance,
            "BI", "screen_manor_contextmenu");
    }

    void OnButtonPromotionClick()
    {
        PremiumShopMgr.Instance.OpenShop("packages", "screen_manor_contextmenu");
    }

    void HandleOnButtonReturnClick()
    {
    }

    void SetOptionsVisiable(bool value)
    {
		if (buttonOptions != null)
		{
			NGUITools.SetActive(buttonOptions.gameObject, value);
		}
    }

    void HandleOnButtonOptionsClick()
    {
		GameUI.OpenDialog("Options", PlayerMgr.Instance, string.Empty);
	}

    void HandleOnButtonSettingsClick()
    {
        ClientContext.Instance.SwitchIn(
            ContextNodeType.PlayerCenter,
            "BI", "btn_player_setting");

        PlayerMessage.SendPlayerBehaviourInfoReq();
    }

    void OnSetPlayerNameCancel()
    {
        ClientContext.Instance.SwitchIn(
            ContextNodeType.PlayerCenter,
            "BI", "btn_player_setting");

        PlayerMessage.SendPlayerBehaviourInfoReq();
    }

    void OnSetPlayerNameConfirmed(string playerName)
    {
        PlayerMessage.SendPlayerSetNameReq(playerName);
        GameUI.CloseDialog("SetPlayerName");
    }

    /// <summary>
    /// Ignores the from and to names. RefreshButtons reads GameUI.CurrentScreen instead.
    /// </summary>
    void HandleOnScreenSwitchEnd(string from, string to)
    {
        RefreshButtons();
    }

    /// <summary>
    /// Coalesces bursts of changes. Several events before the deferred call runs schedule only one
    /// UpdatePlayerInfo. Invoke finds the method by its string name, so renaming UpdatePlayerInfo
    /// would break this silently.
    /// </summary>
    void HandleOnPlayerInfoChanged()
    {
        if (!IsInvoking("UpdatePlayerInfo"))
            Invoke("UpdatePlayerInfo", 0);
    }

    #endregion

    #region Utils methods

    /// <summary>
    /// Hides both buttons first, then re-enables them by screen. "Manor" shows both, "Campaign"
    /// shows only options, and any other screen shows neither.
    /// </summary>
    void RefreshButtons()
    {
        SetButtonSettings(false);
        SetOptionsVisiable(false);

        switch (GameUI.CurrentScreen)
        {
            case "Manor":
                SetButtonSettings(true);
                SetOptionsVisiable(true);
                break;
            case "Campaign":
                SetOptionsVisiable(true);
                break;

            default: break;
        }
    }

    /// <summary>
    /// Shows or hides the whole top-right panel. It does not touch the slide state or the click
    /// lock.
    /// </summary>
    public void SetTopRightMenu(bool enable)
    {
        if (topRightMenumPanel != null)
            NGUITools.SetActive(topRightMenumPanel.gameObject, enable);
    }

    void SetButtonSettings(bool enable)
    {
        if (buttonSettings != null)
            NGUITools.SetActive(buttonSettings.gameObject, enable);
    }

    /// <summary>
    /// Returns without refreshing the buttons when there is no provider. When the provider returns
    /// null info, the buttons are still refreshed and the panel keeps its old data.
    /// </summary>
    void UpdatePlayerInfo()
    {
        if (m_playerInfoProvider == null)
            return;

        var playerInfo = m_playerInfoProvider.PlayerInfo;
        if ((playerInfo != null) && (panelPlayer != null))
        {
            panelPlayer.SetInfo(playerInfo);
        }

        RefreshButtons();
    }

    #endregion

    #region Chat, Tips, ToolTips

    /// <summary>
    /// true if chat panel is showed
    /// </summary>
    public bool ChatPanelActive
    {
        // Reads activeSelf, so it reports the panel's own flag even when a parent object is
        // inactive.
        get { return panelChat != null && panelChat.gameObject.activeSelf; }
    }

    /// <summary>
    /// Show or hide chat panel, toggles take the opposite state
    /// </summary>
    /// <param name="show"></param>
    public void SetChatPanel(bool show)
    {
        if (panelChat != null)
        {
            NGUITools.SetActive(panelChat.gameObject, show);
        }

        if (panelChatToggleList != null)
        {
            foreach (var t in panelChatToggleList)
                NGUITools.SetActive(t.gameObject, !show);
        }
    }

    // jump chat panel to chat with memeber
    public void ChatToAllianceMemeber(UIAllianceMemberBaseInfo memeberInfo)
    {
        SetChatPanel(true);//show chat panel first

        if (panelChat != null)
        {
            // The member's playerId must parse as a long. A non-numeric id leaves the chat panel
            // open without picking a chat partner.
            var uid = 0L;
            if (long.TryParse(memeberInfo.playerId, out uid))
                panelChat.ChatToSome(uid, memeberInfo.name);
        }
    }

    /// <summary>
    /// Null hero info returns before the sound plays. A missing hero panel still plays the sound.
    /// </summary>
    public void ShowHeroTips(Vector3 tempPos, UIBattlePveHeroInfo heroInfo)
    {
        if (heroInfo == null)
        {
            return;
        }

        var panel = this.popHeroPanel;
        if (panel != null)
        {
            NGUITools.SetActive(panel.gameObject, true);
            panel.SetPopPosition(tempPos);
            panel.SetInfo(heroInfo);
        }

        SoundMgr.PlayUISound("show_hero_tips");
    }

    public void HideToolTips()
    {
        if (popHeroPanel != null)
            NGUITools.SetActive(popHeroPanel.gameObject, false);

        if (popStonePanel != null)
            NGUITools.SetActive(popStonePanel.gameObject, false);

        if (popItemPanel != null)
            NGUITools.SetActive(popItemPanel.gameObject, false);

        if (popCommonPanel != null)
			NGUITools.SetActive(popCommonPanel.gameObject, false);

        if (popRunePanel)
            NGUITools.SetActive(popRunePanel.gameObject, false);

        if (popResTips != null)
        {
            NGUITools.SetActive(popResTips.gameObject, false);
        }
    }

    /// <summary>
    /// Fills the panel before activating and positioning it. The sound plays even when the panel is
    /// not assigned.
    /// </summary>
    public void ShowResTips(Vector3 tempPos, UIResTipsInfo detail)
    {
        if (popResTips != null)
        {
            popResTips.SetInfo(detail);
            NGUITools.SetActive(popResTips.gameObject, true);
            popResTips.SetPopPosition(tempPos);
        }

        SoundMgr.PlayUISound("show_item_tips");
    }

    public void ShowRuneTips(Vector3 tempPos, UIRuneItemInfo detail)
    {
        if (popRunePanel != null)
        {
            popRunePanel.SetContent(detail, null);
            NGUITools.SetActive(popRunePanel.gameObject, true);
            popRunePanel.SetPopPosition(tempPos);
        }

        SoundMgr.PlayUISound("show_item_tips");
    }

    /// <summary>
    /// Chooses the popup by item type. Resource, Chest, Common and EXP share the common panel, and
    /// Rune passes runeInfo to the rune panel. The matched panel is filled before the null check,
    /// so it must be assigned. Any other type leaves popPanel null: nothing is shown, but the sound
    /// still plays.
    /// </summary>
    public void ShowItemTips(Vector3 tempPos, UICombatRewardDetail detail)
    {
        if (detail == null)
            return;

        UIPopBasePanel popPanel = null;
        switch (detail.itemType)
        {
            case UIItemType.Stone:
                popPanel = popStonePanel;
                popStonePanel.SetInfo(detail);
                break;
            case UIItemType.Item:
                popPanel = popItemPanel;
                popItemPanel.SetInfo(detail);
                break;
            case UIItemType.Resource:
            case UIItemType.Chest:
            case UIItemType.Common:
            case UIItemType.EXP:
                popPanel = popCommonPanel;
                popCommonPanel.SetInfo(detail);
                break;
            case UIItemType.Rune:
                popPanel = popRunePanel;
                popRunePanel.SetContent( detail.runeInfo, null);
                break;
        }

        if (popPanel != null)
        {
            NGUITools.SetActive(popPanel.gameObject, true);
            popPanel.SetPopPosition(tempPos);
        }

        SoundMgr.PlayUISound("show_item_tips");
    }

		/// <summary>
		/// Toggles the whole questionnaire root object, unlike ShowHideQuestionnaireButton, which
		/// toggles only the button.
		/// </summary>
		public void EnableQuestionnaire(bool enable)
		{
			if (questionnaireRoot != null)
			{
				questionnaireRoot.SetActive(enable);
			}
		}

		private void OnButtonQuestionnaireClick()
		{
			QuestionnaireMgr.Instance.OnOpenRequest();
		}

	#endregion

	public void ShowHideQuestionnaireButton(bool show)
	{
		if (buttonQuestionnaire != null)
			NGUITools.SetActive(buttonQuestionnaire.gameObject, show);
	}

}
