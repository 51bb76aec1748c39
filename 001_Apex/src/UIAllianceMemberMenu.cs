/*
 * Popup acting on one selected member, reusing the base display of name, level, icon and type.
 * SetContent enables promote, demote, kick and message from the flags on
 * UIAllianceManageMemberMenuInfo. Disabling the popup clears the selected player.
 */
using UnityEngine;

public class UIAllianceMemberMenu : UIAllianceMemberItemBase
{
    public UIButton btnPromote;
    public UIButton btnDemote;
    public UIButton btnKick;
    public UIButton btnMessage;
    public UIButton btnClose;

    private UIAllianceMemberBaseInfo m_memberInfo;
    void Awake()
    {
        if(btnClose != null)
        {
            EventDelegate.Add(btnClose.onClick,CloseMenu);
        }


    }

    void OnDisable()
    {
        playerId     = string.Empty;
        m_memberInfo = null;
    }

    /// <summary>
    /// Hides the base field: code that uses this type reads m_memberInfo, which OnDisable clears,
    /// while the base field keeps the last value.
    /// </summary>
    public new UIAllianceMemberBaseInfo memberInfo
    {
        get
        {
            return m_memberInfo;
        }
    }
    public void CloseMenu()
    {
        NGUITools.SetActive(gameObject, false);
    }

    public override bool SetContent(UIAllianceMemberBaseInfo itemInfo)
    {
        if (!base.SetContent(itemInfo))
        {
            return false;
        }
        m_memberInfo = itemInfo;
        // The info is expected to be a UIAllianceManageMemberMenuInfo, as produced by the
        // provider's GetMemberMenuInfo.
        UIAllianceManageMemberMenuInfo manageMenuInfo = itemInfo as UIAllianceManageMemberMenuInfo;

        if(btnPromote != null)
        {
            btnPromote.isEnabled = manageMenuInfo.promoteable;
        }
        if (btnDemote != null)
        {
            btnDemote.isEnabled = manageMenuInfo.demoteable;
        }
        if (btnKick != null)
        {
            btnKick.isEnabled = manageMenuInfo.kickable;
        }
        if (btnMessage != null)
        {
            btnMessage.isEnabled = manageMenuInfo.messageable;
        }
        return true;
    }
}
