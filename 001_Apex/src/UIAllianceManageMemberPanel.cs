/*
 * Management list of alliance members with a popup action menu. SetContent subscribes to the
 * provider's OnAllianceMemberUpdate event, builds every row and shows the member count. Later
 * events add, remove or refresh single rows, which are found by the name prefab name plus
 * playerId. A row click arrives as HandleMemberItemClick, which fills manageMenu with the player's
 * permissions and opens it. The menu buttons call the provider with the menu's playerId and close
 * the menu only when the call returns true.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIAllianceManageMemberPanel : MonoBehaviour
{
    public UIGrid     memberRoot;
    public UIScrollView scrollView;
    public GameObject  memberItemPrefab;
    public UIButton   btnClose;
    public UILabel    memberCount;

    /// <summary>
    /// Kept locally and shown as "value/max". The value is changed by add and remove events rather
    /// than read again from the provider.
    /// </summary>
    private int m_memberCountValue;
    private int m_memberCountMax;
    private IAllianceMemberInfoProvider m_infoProvider;

    public UIAllianceMemberMenu manageMenu;

    /// <summary>
    /// The popup's action buttons are wired here because the provider calls they make live in this
    /// panel.
    /// </summary>
    void Awake()
    {
        if(btnClose != null)
        {
            EventDelegate.Add(btnClose.onClick,HandleBtnCloseClick);
        }
        if(manageMenu != null)
        {
            if(manageMenu.btnPromote != null)
            {
                EventDelegate.Add(manageMenu.btnPromote.onClick, HandleMenuPromote);
            }
            if (manageMenu.btnDemote != null)
            {
                EventDelegate.Add(manageMenu.btnDemote.onClick, HandleMenuDemote);
            }
            if (manageMenu.btnKick != null)
            {
                EventDelegate.Add(manageMenu.btnKick.onClick, HandleMenuKick);
            }
            if (manageMenu.btnMessage != null)
            {
                EventDelegate.Add(manageMenu.btnMessage.onClick, HandleMenuMessage);
            }
        }
        
    }
    /// <summary>
    /// When KickMember returns false, the menu stays open on the same player. Promote and demote
    /// below follow the same rule.
    /// </summary>
    private void HandleMenuKick()
    {
        if(m_infoProvider != null &&
            m_infoProvider.KickMember(manageMenu.playerId))
        {
            manageMenu.CloseMenu();
        }
    }
    private void HandleMenuPromote()
    {
        if(m_infoProvider != null &&
            m_infoProvider.PromoteMember(manageMenu.playerId))
        {
            manageMenu.CloseMenu();
        }
    }
    private void HandleMenuDemote()
    {
        if (m_infoProvider != null &&
            m_infoProvider.DemoteMember(manageMenu.playerId))
        {
            manageMenu.CloseMenu();
        }
    }
    private void HandleMenuMessage()
    {
         // Reads the menu's memberInfo before CloseMenu, because disabling the menu clears it.
         SendMessageUpwards("HandleSendAllianceMessage",manageMenu.memberInfo, SendMessageOptions.DontRequireReceiver);
         manageMenu.CloseMenu();
    }



    private void HandleBtnCloseClick()
    {
        // Asks an ancestor to show the main view, then hides this panel.
        SendMessageUpwards("ShowMainView",SendMessageOptions.DontRequireReceiver);
        NGUITools.SetActive(gameObject,false);
    }

    /// <summary>
    /// Unsubscribing from the previous provider first means that calling this again or swapping
    /// providers never leaves two handlers updating the rows. A null provider leaves the current
    /// rows and count untouched.
    /// </summary>
    public void SetContent(IAllianceMemberInfoProvider infoProvider)
    {
        if(m_infoProvider != null)
        {
            m_infoProvider.OnAllianceMemberUpdate -= HandleMemberUpdate;
        }
        m_infoProvider = infoProvider;

        if (m_infoProvider == null)
        {
            return;
        }
        m_infoProvider.OnAllianceMemberUpdate  += HandleMemberUpdate;
        UIAllianceItemBaseInfo info = m_infoProvider.GetOwnAllianceInfo();

        if(info != null)
        {
            m_memberCountValue = info.memberNum;
            m_memberCountMax   = info.maxMemberNum;
            RefreshMemberCountInfo();
        }
        
        CreateMemberList(m_infoProvider.GetAllMembers());
    }
    private void HandleMemberUpdate(
        UIAllianceMemberOperateType op,
        UIAllianceMemberItemInfo memberItemInfo)
    {
        // Events that arrive while the panel is inactive are dropped. The list only reflects them
        // after SetContent rebuilds it.
        if(!gameObject.activeSelf)
        {
            return;
        }

        switch(op)
        {
            case UIAllianceMemberOperateType.Add:
            {
                // The count moves only when a row is really created or removed. For example,
                // "12/30" becomes "13/30" after a successful Add.
                if(CreatAllianceMemberItem(memberItemInfo))
                {
                    m_memberCountValue++;
                }
                break;
            }
            case UIAllianceMemberOperateType.Remove:
            {
                if(RemoveMemberItem(memberItemInfo.playerId))
                {
                    m_memberCountValue--;
                }
                break;
            }
            case UIAllianceMemberOperateType.Update:
            {
                RefreshMemberItem(memberItemInfo);
                break;
            }
            default:
                break;
        }
        RefreshMemberCountInfo();
        // Layout is deferred so the grid is repositioned after the row change above.
        Invoke("FilterAndSortItems",0f);
    }

    private void RefreshMemberCountInfo()
    {
        if(memberCount != null)
        {
            memberCount.text = string.Format("{0}/{1}",m_memberCountValue,m_memberCountMax);
        }
    }

    /// <summary>
    /// Reached by name from UIAllianceManageMemberItem. The provider's menu info for this player
    /// carries the promote, demote, kick and message flags the menu applies.
    /// </summary>
    private void HandleMemberItemClick(string playerId)
    {
        if (string.IsNullOrEmpty(playerId))
        {
            return;
        }
        if (m_infoProvider != null)
        {
            UIAllianceManageMemberMenuInfo manageMenuInfo = m_infoProvider.GetMemberMenuInfo(playerId);

            if (manageMenu != null)
            {
                manageMenu.SetContent(manageMenuInfo);
                NGUITools.SetActive(manageMenu.gameObject, true);
            }
        }
    }
    
    private void RefreshMemberItem(UIAllianceMemberItemInfo memberItemInfo)
    {

        if(memberItemInfo != null && memberRoot != null)
        {
            // Finds the row by the name given in CreatAllianceMemberItem. When no row matches, the
            // update is ignored.
            Transform memberItemTrans = memberRoot.transform.FindChild(memberItemPrefab.name + memberItemInfo.playerId);

            if(memberItemTrans != null)
            {
               UIAllianceManageMemberItem memberItem = memberItemTrans.GetComponent<UIAllianceManageMemberItem>();
               if (memberItem != null)
               {
                   memberItem.SetContent(memberItemInfo);
               }
            }
        }

    }
    
    /// <summary>
    /// Returns true only when the grid accepted the removal. Only then does the object get
    /// destroyed.
    /// </summary>
    private bool RemoveMemberItem(string playerId)
    {
        if (memberRoot != null)
        {
            Transform memberItemTrans = memberRoot.transform.FindChild(memberItemPrefab.name + playerId);
            if (memberItemTrans != null)
            {
                if (memberRoot.RemoveChild(memberItemTrans))
                {
                    Destroy(memberItemTrans.gameObject);
                    return true;
                }
            }

        }
        return false;
    }

    /// <summary>
    /// Rebuilds every row from scratch and skips null entries.
    /// </summary>
    private void CreateMemberList(ICollection<UIAllianceMemberItemInfo> listItems)
    {
        if (memberRoot != null)
        {
            OUtility.ClearChildren(memberRoot.transform);
            if (listItems != null)
            {
                foreach (var item in listItems)
                {
                    if (item == null)
                    {
                        continue;
                    }
                    CreatAllianceMemberItem(item);
                }
            }
        }
        Invoke("FilterAndSortItems", 0f);
    }
    private bool CreatAllianceMemberItem(UIAllianceMemberItemInfo memItemInfo)
    {
        if (memberItemPrefab == null || memItemInfo == null)
        {
            return false;
        }
        GameObject obj = NGUITools.AddChild(memberRoot.gameObject, memberItemPrefab);
        // This naming scheme is what RefreshMemberItem and RemoveMemberItem rely on to find a row.
        // If two rows share a playerId, they share a name and the lookup finds only one of them.
        obj.name = memberItemPrefab.name + memItemInfo.playerId;
        UIAllianceManageMemberItem memberItem = obj.GetComponent<UIAllianceManageMemberItem>();

        if (memberItem == null ||
            !memberItem.SetContent(memItemInfo))
        {
            memberRoot.RemoveChild(obj.transform);
            Destroy(obj);
            return false;
        }
        return true;
    }

    private void FilterAndSortItems()
    {
        if (memberRoot == null)
        {
            return;
        }
        memberRoot.Reposition();

        if (scrollView != null)
        {
            scrollView.ResetPosition();
        }
    }


}
