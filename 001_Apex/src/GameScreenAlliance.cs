/*
 * Runs the alliance screen for a player who belongs to an alliance. A member-info provider arrives
 * through PassbyObject, which drops any earlier provider, shows the loading root and subscribes to
 * the provider's alliance-update and setting-response events. OnEnable asks the provider for
 * alliance data. When the update event fires, the screen either leaves, if the local player's
 * allianceId is 0, or swaps the loading root for the panel root and fills the main view. Button
 * handlers wired in Awake open the manage menu and its sub-panels, which read data from the
 * provider or send requests through it, and OnDisable hides every popup.
 */
using UnityEngine;

public class GameScreenAlliance : MonoBehaviour, IGameResourceUpdate, IGameScreen
{
    public UIGameResourcePanel resPanel;

    public UIButton btnBack;

    public Transform updatingRoot;

    public Transform panelRoot;

    public UIAllianceSettingPanel settingPanel;

    public UIAllianceApplicationsPanel applicationPanel;

    public UIAllianceManageMenu manageMenu;

    public UIAllianceLogoSelectPopPanel logoSelectPanel;

    public UIAllianceCountrySelectPopPanel countrySelectPanel;

    public UIAllianceSendMessagePanel messagePanel;

    public UIAllianceManageMemberPanel manageMemberPanel;

    public Transform mainRoot;

    public UIAllianceMainView mainView;

    public Transform disbandNoticeRoot;

    public UIButton btnDisbandConfirm;

    public UIButton btnDisbandCancel;

    /// <summary>
    /// Source of all alliance data and target of every request; it is replaced only in the
    /// PassbyObject setter, and most handlers return early while it is null.
    /// </summary>
    private IAllianceMemberInfoProvider m_infoProvider;
    private IAllianceJoinInfoProvider m_joinInfovProvider;
    /// <summary>
    /// Mail being composed. HandleSendAllianceMessage creates it, HandleSendAllianceMessageReq
    /// fills and sends it, and a successful send clears it, so a send press with nothing composed
    /// does nothing.
    /// </summary>
    private UIAllianceMailInfo m_mailInfo;

    /// <summary>
    /// Hides every popup and the disband notice, so the screen shows none of them when it is next
    /// enabled.
    /// </summary>
    private void OnDisable()
    {
        if (settingPanel != null)
            NGUITools.SetActive(settingPanel.gameObject, false);

        if (applicationPanel != null)
            NGUITools.SetActive(applicationPanel.gameObject, false);

        if (manageMenu != null)
            NGUITools.SetActive(manageMenu.gameObject, false);

        if (logoSelectPanel != null)
            NGUITools.SetActive(logoSelectPanel.gameObject, false);

        if (countrySelectPanel != null)
            NGUITools.SetActive(countrySelectPanel.gameObject, false);

        if (messagePanel != null)
            NGUITools.SetActive(messagePanel.gameObject, false);

        if (manageMemberPanel != null)
            NGUITools.SetActive(manageMemberPanel.gameObject, false);

        if (disbandNoticeRoot != null)
            NGUITools.SetActive(disbandNoticeRoot.gameObject, false);
    }

    /// <summary>
    /// Wires each button once for the component's lifetime; a missing scene reference leaves that
    /// button unwired instead of throwing.
    /// </summary>
    void Awake()
    {
        if (null != btnBack)
            EventDelegate.Add(btnBack.onClick, HandleBtnBackClick);

        if (null != mainView)
        {
            if (null != mainView.btnManage)
                EventDelegate.Add(mainView.btnManage.onClick, HandleMainViewBtnManageMenuClick);
        }

        if (null != messagePanel)
        {
            if (null != messagePanel.btnSend)
                EventDelegate.Add(messagePanel.btnSend.onClick, HandleSendAllianceMessageReq);
        }

        if (null != manageMenu)
        {
            if (null != manageMenu.btnApplications)
                EventDelegate.Add(manageMenu.btnApplications.onClick, HandleBtnApplicationsClick);

            if (null != manageMenu.btnSettings)
                EventDelegate.Add(manageMenu.btnSettings.onClick, HandleBtnSettingsClick);

            if (null != manageMenu.btnMembers)
                EventDelegate.Add(manageMenu.btnMembers.onClick, HandleBtnMembersClick);

            if (null != manageMenu.btnMail)
                EventDelegate.Add(manageMenu.btnMail.onClick, HandleBtnMailClick);

            if (null != manageMenu.btnDisband)
                EventDelegate.Add(manageMenu.btnDisband.onClick, HandleBtnDisbandClick);
        }

        if (null != btnDisbandCancel)
            EventDelegate.Add(btnDisbandCancel.onClick, HandleBtnDisbandCancelClick);

        if (null != btnDisbandConfirm)
            EventDelegate.Add(btnDisbandConfirm.onClick, HandleBtnDisbandConfirmClick);
    }

    /// <summary>
    /// A null member means group mail: no playerId is set and the receiver label shows the
    /// localized "to all" text, as HandleBtnMailClick requests.
    /// </summary>
    private void HandleSendAllianceMessage(UIAllianceMemberBaseInfo memberInfo)
    {
        // A new mail object each time drops whatever the previous draft held.
        m_mailInfo = new UIAllianceMailInfo();

        string receiverName = string.Empty;

        if (null != memberInfo)
        {
            m_mailInfo.playerId = memberInfo.playerId;

            receiverName = memberInfo.name;
        }

        else
        {
            receiverName = UIUtility.GetLocal("ALLIANCE/MAIL_TO_ALL");
        }

        if (null != messagePanel)
        {
            messagePanel.SetContent(receiverName);

            NGUITools.SetActive(messagePanel.gameObject, true);
        }
    }

    /// <summary>
    /// Subject and content are read from the inputs at send time, with NGUI symbol markup stripped.
    /// </summary>
    private void HandleSendAllianceMessageReq()
    {
        if (null == m_infoProvider || null == messagePanel || null == m_mailInfo)
            return;

        if (null != messagePanel.subject)
            m_mailInfo.subject = NGUIText.StripSymbols(messagePanel.subject.value);

        if (null != messagePanel.content)
            m_mailInfo.content = NGUIText.StripSymbols(messagePanel.content.value);

        // The draft is cleared and the panel closed only when the provider accepts the mail; on
        // false the panel stays open with its text so the player can retry.
        if (m_infoProvider.SendAllianceMailMessage(m_mailInfo))
        {
            m_mailInfo = null;

            messagePanel.ClosePanel();
        }
    }

    /// <summary>
    /// The menu opens first, then each entry is enabled from the provider's permission flags; if
    /// the provider returns no info, the entries keep their previous enabled state.
    /// </summary>
    private void HandleMainViewBtnManageMenuClick()
    {
        if (null == m_infoProvider || null == manageMenu)
            return;

        NGUITools.SetActive(manageMenu.gameObject, true);

        UIAllianceOwnManageMenuInfo menuInfo = m_infoProvider.GetOwnManageMenuInfo();

        if (null == menuInfo)
            return;

        if (null != manageMenu.btnApplications)
        {
            manageMenu.btnApplications.isEnabled = menuInfo.applications;
        }

        if (null != manageMenu.btnSettings)
        {
            manageMenu.btnSettings.isEnabled = menuInfo.settings;
        }

        if (null != manageMenu.btnMembers)
        {
            manageMenu.btnMembers.isEnabled = menuInfo.memebers;
        }

        if (null != manageMenu.btnMail)
        {
            manageMenu.btnMail.isEnabled = menuInfo.groudMail;
        }

        if (null != manageMenu.btnDisband)
        {
            manageMenu.btnDisband.isEnabled = menuInfo.disband;
        }
    }

    private void HandleBtnApplicationsClick()
    {
        if (null == m_infoProvider)
            return;
            
        if (null != manageMenu)
            manageMenu.CloseMenu();

        if (null != applicationPanel)
        {
            NGUITools.SetActive(applicationPanel.gameObject, true);
            
            // The panel is given the provider itself and pulls its own data from it.
            applicationPanel.SetContent(m_infoProvider);
        }
    }

    /// <summary>
    /// The outcome of the request is not handled here; it comes back through OnSettingRsp to
    /// HandleOnSettingRsp.
    /// </summary>
    private void HandleAllianceSettingReq(UIAllianceItemBaseInfo allianceInfo)
    {
        if (null == allianceInfo || null == m_infoProvider)
            return;

        if (m_infoProvider.ModifySettingReq(allianceInfo))
        {

        }
    }

    /// <summary>
    /// On success closes the settings panel and refreshes the main view's base info; on failure
    /// nothing changes, so the panel stays open with the edits.
    /// </summary>
    private void HandleOnSettingRsp(bool success)
    {
        if (success)
        {
            if (null != settingPanel)
                settingPanel.CloseSettingPanel();

            if (null != mainView)
                mainView.SetBaseInfo();
        }
    }

    /// <summary>
    /// Fills the panel with the current alliance info before showing it; without a provider the
    /// panel still opens with its earlier content.
    /// </summary>
    private void HandleBtnSettingsClick()
    {
        if (null != settingPanel)
        {
            if (null != m_infoProvider)
                settingPanel.SetContent(m_infoProvider.GetOwnAllianceInfo());

            NGUITools.SetActive(settingPanel.gameObject, true);
        }

        if (null != manageMenu)
            manageMenu.CloseMenu();
    }

    private void HandleBtnMembersClick()
    {
        if (null == m_infoProvider|| null == manageMemberPanel)
            return;

        if (null != manageMenu)
            manageMenu.CloseMenu();

        NGUITools.SetActive(manageMemberPanel.gameObject, true);
        manageMemberPanel.SetContent(m_infoProvider);
    }

    /// <summary>
    /// Group mail is composed by passing no member.
    /// </summary>
    private void HandleBtnMailClick()
    {
        if (null != manageMenu)
            manageMenu.CloseMenu();

        HandleSendAllianceMessage(null);
    }

    /// <summary>
    /// Only shows the confirmation notice; disbanding happens in HandleBtnDisbandConfirmClick.
    /// </summary>
    private void HandleBtnDisbandClick()
    {
        if (null != manageMenu)
            manageMenu.CloseMenu();

        if (null != disbandNoticeRoot)
            NGUITools.SetActive(disbandNoticeRoot.gameObject, true);
    }

    /// <summary>
    /// The notice is hidden only when the provider accepts the disband; on false it stays up.
    /// </summary>
    private void HandleBtnDisbandConfirmClick()
    {
        if (null != m_infoProvider)
        {
            if (m_infoProvider.Disband())
            {
                HandleBtnDisbandCancelClick();
            }
        }
    }

    private void HandleBtnDisbandCancelClick()
    {
        if (null != disbandNoticeRoot)
            NGUITools.SetActive(disbandNoticeRoot.gameObject, false);
    }

    private void HandleBtnBackClick()
    {
        if (null != m_infoProvider)
            m_infoProvider.TurnBack();
    }

    /// <summary>
    /// Opens the country picker preselected with the current country; the choice returns through
    /// HandleCountrySelect into the settings panel.
    /// </summary>
    private void HandlePopSelectCountryPanel(string country)
    {
        if (null == m_infoProvider)
            return;

        if (null != countrySelectPanel)
        {
            NGUITools.SetActive(countrySelectPanel.gameObject, true);

            countrySelectPanel.SetInfo(country, m_infoProvider.GetCountryList());
        }
    }

    private void HandleCountrySelect(string country)
    {
        if (null != settingPanel)
            settingPanel.SetCountryInfo(country);
    }

    /// <summary>
    /// Opens the logo picker at the current index; the choice returns through HandleLogoSelect into
    /// the settings panel.
    /// </summary>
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
        if (null != settingPanel)
            settingPanel.SetLogoIcon(logoIndex);
    }

    private void ShowMainView()
    {
        if(null != mainRoot)
            NGUITools.SetActive(mainRoot.gameObject, true);
            
        if (null != mainView && null != m_infoProvider)
            mainView.SetContent(m_infoProvider);
    }

    /// <summary>
    /// isInit is true only in the PassbyObject setter, when the screen is set up for a new
    /// provider.
    /// </summary>
    private void SetResource(bool isInit = false)
    {
        if (null != resPanel)
        {
            resPanel.SetResource(isInit);
        }
    }

    /// <summary>
    /// Runs each time the provider signals updated alliance data.
    /// </summary>
    private void HandleAllianceUpdate()
    {
        if (null == m_infoProvider)
            return;
            
        // An allianceId of 0 means the local player has no alliance to show, so the screen
        // switches the context out instead of drawing.
        if (PlayerMgr.Instance.GetLocalPlayer().allianceId == 0)
        {
            ClientContext.Instance.SwitchOut(ContextNodeType.None);
            
            return;            
        }

        // While the screen is inactive the update is skipped; OnEnable requests data again when it
        // next shows.
        if (gameObject.activeInHierarchy)
        {
            SetResource();

            ShowMainView();

            if (null != updatingRoot)
            {
                // The loading root is hidden once, on the first update after it was shown.
                if (updatingRoot.gameObject.activeSelf)
                {
                    NGUITools.SetActive(updatingRoot.gameObject, false);
                }
            }

            if (null != panelRoot)
                NGUITools.SetActive(panelRoot.gameObject, true);
        }
    }

    /// <summary>
    /// If no provider has been passed yet, nothing is requested here.
    /// </summary>
    private void OnEnable()
    {
        if (null != m_infoProvider)
        {
            m_infoProvider.ReqAllianceData();
        }
    }

    #region IGameResourceUpdate implementation
    public void HandleResourceUpdate()
    {
        SetResource();
    }
    #endregion

    #region IGameScreen implementation
    /// <summary>
    /// Called when the screen opens with its data object, which must implement
    /// IAllianceMemberInfoProvider.
    /// </summary>
    public object PassbyObject
    {
        set
        {
            if (null != m_infoProvider)
            {
                // The old provider is unsubscribed first, so a replaced or repeated provider does
                // not call the handlers twice.
                m_infoProvider.OnAllianceUpdate -= HandleAllianceUpdate;

                m_infoProvider.OnSettingRsp -= HandleOnSettingRsp;
                
                m_infoProvider = null;
            }

            m_infoProvider = value as IAllianceMemberInfoProvider;

            // A value of the wrong type leaves the field null, which makes most handlers do
            // nothing.
            if (null == m_infoProvider)
            {
                Debug.LogError("Passby of screen \"Alliance\" should implement IAllianceInfoProvider");

                return;
            }

            // Loading state stays until the first HandleAllianceUpdate swaps the roots.
            if (null != updatingRoot)
                NGUITools.SetActive(updatingRoot.gameObject, true);

            if (null != panelRoot)
                NGUITools.SetActive(panelRoot.gameObject, false);

            SetResource(true);

            m_infoProvider.OnAllianceUpdate += HandleAllianceUpdate;

            if (null != m_infoProvider)
            {
                m_infoProvider.OnSettingRsp += HandleOnSettingRsp;
            }

            // Each new provider resets the main view to its main subview.
            if (null != mainView)
                mainView.SwitchView(AllianceMainViewType.Main);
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
