/*
 * Shows the player's own alliance in an NGUI panel: emblem, member count, country, name,
 * declaration and notice, plus the member list and two sub-views, Raids and Guardians. SetContent
 * stores the IAllianceMemberInfoProvider, then calls SetBaseInfo and SetMemberList. Most click
 * handlers do nothing until that provider is set. Member rows send "ShowMemberMenu" upward and
 * ShowMemberMenu receives it here. The selection it stores in m_memberInfo is read by the chat and
 * mail handlers and cleared by CloseMemberMenu. Notice edits and mail requests go to ancestor
 * objects by name through SendMessageUpwards.
 */
using UnityEngine;

public class UIAllianceMainView : MonoBehaviour
{
    public UILabel    memberValue;
    public UILabel    countryStr;
    public UITexture iconAlliance;
    public UIButton   btnLeave;
    public UIButton   btnManage;
    public UIButton   btnMain;
    public UIButton   btnShop;
    public UIButton   btnRaid;
    public UIButton   btnWar;
    public UIButton   btnGuardians;
    public UIButton   btnEditNotice;
    public UIGrid      memberRoot;
    public UIScrollView scrollView;
    public GameObject  memberItemPrefab;
    public UIAllianceGuardianView guardianView;
    public UILabel messageValue;
    public Transform editNoticePanel;
    public UIInput   messageInput;
    public UIButton  btnEditOk;
    public UIButton  btnEditCancel;
    public UILabel allianceInfoValue;
    public UILabel nameValue;
    public UIAllianceRaidView raidView;

    private IAllianceMemberInfoProvider m_infoProvider;
    public UIPopBasePanel memberMenu;
    public UIButton btnMenuMail;
    public UIButton btnMenuChat;
    public UIButton btnMenuClose;
    public UILabel memberMenuName;
    public UILabel memberMenuLv;

    private UIAllianceMemberBaseInfo m_memberInfo;

    /// <summary>
    /// Hides the notice editor and the member popup so neither is already open when the view is
    /// enabled again.
    /// </summary>
    void OnDisable()
    {
        if(editNoticePanel != null)
        {
            NGUITools.SetActive(editNoticePanel.gameObject,false);
        }
        if(memberMenu != null)
        {
            NGUITools.SetActive(memberMenu.gameObject,false);
        }
    }

    /// <summary>
    /// Each button is wired only when assigned, so any of them can be left empty in the inspector.
    /// Wiring happens once here, so a handler is never added twice.
    /// </summary>
    void Awake()
    {
        if(btnGuardians != null)
        {
            EventDelegate.Add(btnGuardians.onClick,HandleBtnGuardiansClick);
        }

        if(btnLeave != null)
        {
           EventDelegate.Add(btnLeave.onClick,HandleBtnLeaveClick);
        }
        if(btnShop != null)
        {
            EventDelegate.Add(btnShop.onClick,HandleBtnShopClick);
        }
        if(btnWar != null)
        {
            EventDelegate.Add(btnWar.onClick,HandleBtnWarClick);
        }
        if (btnRaid != null)
        {
            EventDelegate.Add(btnRaid.onClick, HandleBtnRaidClick);
        }
        if(btnMain != null)
        {
            EventDelegate.Add(btnMain.onClick,HandleBtnMainClick);
        }
        if(btnEditNotice != null)
        {
            EventDelegate.Add(btnEditNotice.onClick,HandleBtnEditNoticeClick);
        }
        if(btnEditCancel != null)
        {
            EventDelegate.Add(btnEditCancel.onClick,HandleBtnEditNoticeCancel);
        }
        if(btnEditOk != null)
        {
            EventDelegate.Add(btnEditOk.onClick,SetAllianceNotice);
        }
        if (btnMenuMail != null)
        {
            EventDelegate.Add(btnMenuMail.onClick, HandleMemberMail);
        }
        if (btnMenuChat != null)
        {
            EventDelegate.Add(btnMenuChat.onClick, HandleMemberChat);
        }
        if(btnMenuClose != null)
        {
            EventDelegate.Add(btnMenuClose.onClick, CloseMemberMenu);
        }
    }
    /// <summary>
    /// Reached by name when UIAllianceMemberItem sends "ShowMemberMenu" upward from a row under
    /// this view. A click on the local player's own row is ignored: its playerId equals
    /// ONetworkClient.Instance.UserId. Name and level are copied from the row's labels, not
    /// formatted again.
    /// </summary>
    private void ShowMemberMenu(UIAllianceMemberItem memberItem)
    {
        if(memberItem == null || 
            memberItem.memberInfo.playerId == ONetworkClient.Instance.UserId)
        {
            return;
        }
        m_memberInfo = memberItem.memberInfo;

        if(memberMenuName != null && memberItem.playerNameValue != null)
        {
            memberMenuName.text = memberItem.playerNameValue.text;
        }
        if(memberMenuLv != null && memberItem.levelValue != null)
        {
            memberMenuLv.text = memberItem.levelValue.text;
        }

        // Converts the row's position into this view's local space so the popup opens beside the
        // clicked row. The popup is activated before it is placed.
        Vector3 localPosition = UIUtility.GetLocaltionPosition(
           transform,memberItem.transform);
        NGUITools.SetActive(memberMenu.gameObject,true);
        memberMenu.SetPopPosition(localPosition);

    }
    /// <summary>
    /// Clearing the selection means chat and mail only ever act on the row picked by the latest
    /// ShowMemberMenu.
    /// </summary>
    private void CloseMemberMenu()
    {
        m_memberInfo = null;
        NGUITools.SetActive(memberMenu.gameObject, false);
    }
    private void HandleMemberChat()
    {
        // Chat has to run before CloseMemberMenu, because closing sets m_memberInfo to null.
        GameUI.Common.ChatToAllianceMemeber(m_memberInfo);
        CloseMemberMenu();
    }
    private void HandleMemberMail()
    {
        // Hands the selected member to whichever ancestor defines HandleSendAllianceMessage.
        // DontRequireReceiver means no error is raised when no ancestor does.
        SendMessageUpwards("HandleSendAllianceMessage",m_memberInfo,SendMessageOptions.DontRequireReceiver);
        CloseMemberMenu();
    }

    private void HandleBtnMainClick()
    {
        if (m_infoProvider == null)
        {
            return ;
        }
        SwitchView(AllianceMainViewType.Main);
    }

    /// <summary>
    /// Turns on exactly the panel matching viewType and turns off the others: Main shows the member
    /// scroll view. A view that is not assigned is skipped.
    /// </summary>
    public void  SwitchView(AllianceMainViewType viewType = AllianceMainViewType.Main)
    {
        if(scrollView != null)
        {
            NGUITools.SetActive(scrollView.gameObject, viewType == AllianceMainViewType.Main);
        }

        if(raidView != null)
        {
            NGUITools.SetActive(raidView.gameObject, viewType == AllianceMainViewType.Raids);
        }
        if(guardianView != null)
        {
            NGUITools.SetActive(guardianView.gameObject, viewType == AllianceMainViewType.Guardians);
        }
    }
    void HandleBtnLeaveClick()
    {
        // The prompt calls HandleConfirmToLeave with the player's choice. Leave is requested only
        // on a true result while a provider is set.
        GameUI.Prompt(
            UIUtility.GetLocal("ALLIANCE/LEAVE_CONTENT"),
            UIUtility.GetLocal("ALLIANCE/LEAVE_TITLE"),
            HandleConfirmToLeave);
    }
    void HandleConfirmToLeave(bool result)
    {
        if (result && m_infoProvider != null)
        {
            m_infoProvider.Leave();
        }
    }

    /// <summary>
    /// Strips NGUI symbol markup from the typed text and writes it into the info object returned by
    /// GetOwnAllianceInfo. That object is sent upward as "HandleAllianceSettingReq", and the editor
    /// is then closed. This relies on SetContent having set the provider before OK is pressed.
    /// </summary>
    public void SetAllianceNotice()
    {
        string message = NGUIText.StripSymbols(messageInput.value);

        UIAllianceItemBaseInfo info = m_infoProvider.GetOwnAllianceInfo();
        info.allianceNotice = message;
        SendMessageUpwards("HandleAllianceSettingReq", info, SendMessageOptions.DontRequireReceiver);
        HandleBtnEditNoticeCancel();
    }

    void HandleBtnEditNoticeClick()
    {
        NGUITools.SetActive(editNoticePanel.gameObject,true);
    }
    void HandleBtnEditNoticeCancel()
    {
        NGUITools.SetActive(editNoticePanel.gameObject,false);
    }

    void HandleBtnShopClick()
    {
        // Shop and War only show a localized notice; they open no view.
        GameUI.Message(UIUtility.GetLocal("ALLIANCE/SHOP_COMEIN_NOTICE"));
    }
    void HandleBtnWarClick()
    {
        GameUI.Message(UIUtility.GetLocal("ALLIANCE/WAR_COMEIN_NOTICE"));
    }
    void HandleBtnRaidClick()
    {
        if (m_infoProvider == null)
        {
            return ;
        }
        // The raid view is switched in first, then given the provider's raid data.
        SwitchView(AllianceMainViewType.Raids);
        if(raidView != null)
        {
            raidView.SetInfo(m_infoProvider.allianceRaidInfoProvider);
        }
    }
    void HandleBtnGuardiansClick()
    {
        if (m_infoProvider == null)
        {
            return ;
        }
        SwitchView(AllianceMainViewType.Guardians);
        if(guardianView != null)
        {
            NGUITools.SetActive(guardianView.gameObject,true);
            guardianView.SeContent(m_infoProvider.guardInfoProvider);
        }
    }

    /// <summary>
    /// Reads the alliance info fresh on each call. The member label shows memberNum/maxMemberNum,
    /// for example 12 of 30 gives "12/30". The notice edit button is visible only when the
    /// manage-menu info has settings set.
    /// </summary>
    public void SetBaseInfo()
    {
        if (m_infoProvider == null)
        {
            return;
        }
        UIAllianceItemBaseInfo info = m_infoProvider.GetOwnAllianceInfo();

        if(iconAlliance != null)
        {
            UIUtility.SetTexture(iconAlliance,UIUtility.GetAllianceIcon(info.iconIndex),null);
        }
        
        if(memberValue != null)
        {
            memberValue.text = string.Format("{0}/{1}",info.memberNum,info.maxMemberNum);
        }
        if(countryStr != null)
        {
            countryStr.text = UIUtility.GetCountryStr(info.country);
        }
        if(messageValue != null)
        {
            messageValue.text = info.allianceNotice;
        }
        if(nameValue != null)
        {
            nameValue.text = info.nameValue;
        }
        if(allianceInfoValue != null)
        {
            allianceInfoValue.text = info.declaration;
        }
        if(btnEditNotice != null)
        {
            UIAllianceOwnManageMenuInfo manageMenuInfo = m_infoProvider.GetOwnManageMenuInfo();

            NGUITools.SetActive(btnEditNotice.gameObject,manageMenuInfo.settings);
        }
        
    }

    /// <summary>
    /// The provider is stored even when null, which makes the click handlers no-ops. When the
    /// alliance info or the manage-menu info is null, the method returns before any display is
    /// changed.
    /// </summary>
    public void SetContent(IAllianceMemberInfoProvider infoProvider)
    {
        m_infoProvider = infoProvider;
        if (m_infoProvider == null)
        {
            return;
        }
        UIAllianceItemBaseInfo info = m_infoProvider.GetOwnAllianceInfo();
        if (info == null)
        {
            return;
        }
        UIAllianceOwnManageMenuInfo manageMenuInfo = m_infoProvider.GetOwnManageMenuInfo();
        if (manageMenuInfo == null)
        {
            return;
        }
        if(btnManage != null)
        {
            NGUITools.SetActive(btnManage.gameObject,manageMenuInfo.showManage);
        }
        
        SetBaseInfo();
        SetMemberList();
    }
    /// <summary>
    /// The leave button is moved under the scroll view before OUtility.ClearChildren runs on
    /// memberRoot, so it is kept out of the clear. It is put back under the grid after the member
    /// rows are added. Null entries in the list are skipped.
    /// </summary>
    public void SetMemberList()
    {
        if (m_infoProvider == null)
        {
            return;
        }
        var items = m_infoProvider.GetAllMembers();
        if(memberRoot != null)
        {
            if (btnLeave != null)
            {
                btnLeave.transform.parent = scrollView.transform;
            }
            OUtility.ClearChildren(memberRoot.transform);
            if (items != null)
            {
                foreach (var item in items)
                {
                    if(item == null)
                    {
                        continue;
                    }
                    CreatAllianceMemberItem(item);
                }
            }
            if (btnLeave != null)
            {
                btnLeave.transform.parent = memberRoot.transform;
            }
        }

        // Invoke with zero delay runs the layout later rather than inside this call, so the grid
        // is repositioned after the rebuild is complete.
        Invoke("FilterAndSortItems",0f);
    }

    /// <summary>
    /// Each row is named prefab name plus playerId; for example, prefab "Member" with id "1001"
    /// gives "Member1001". A row without a UIAllianceMemberItem component, or one whose SetContent
    /// returns false, is removed from the grid and destroyed, and the method returns null.
    /// </summary>
    private UIAllianceMemberItem CreatAllianceMemberItem(UIAllianceMemberItemInfo memItemInfo)
    {
        if(memberItemPrefab == null)
        {
            return null;
        }
        GameObject obj = NGUITools.AddChild(memberRoot.gameObject,memberItemPrefab);
        obj.name = memberItemPrefab.name + memItemInfo.playerId;
        UIAllianceMemberItem memberItem = obj.GetComponent<UIAllianceMemberItem>();

        if(memberItem == null || 
            !memberItem.SetContent(memItemInfo))
        {
            memberRoot.RemoveChild(obj.transform);
            NGUITools.Destroy(obj);
            return null;
        }

        return memberItem;
    }

    /// <summary>
    /// Lays out the grid's children again, then scrolls the list back to its start.
    /// </summary>
    private void FilterAndSortItems()
    {
        if(memberRoot == null)
        {
            return;
        }
        memberRoot.Reposition();

        if(scrollView != null)
        {
            scrollView.ResetPosition();
        }
    }

}
