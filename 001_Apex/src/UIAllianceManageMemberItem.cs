/*
 * Member row for the management list: on top of the base fields it shows activity points and a
 * friendly last-login time, and it reports clicks upward by player id.
 */
using UnityEngine;

public class UIAllianceManageMemberItem : UIAllianceMemberItemBase
{
    public UILabel    activePointValue;
    public UILabel    lastLoginValue;
    public UIButton   btnTarget;


    void Awake()
    {
        if(btnTarget != null)
        {
            EventDelegate.Add(btnTarget.onClick,HandleBtnTargetClick);
        }
    }
    /// <summary>
    /// The click is sent as "HandleMemberItemClick" only after SetContent has given the row a
    /// non-empty playerId. UIAllianceManageMemberPanel defines a method with that name.
    /// </summary>
    private void HandleBtnTargetClick()
    {
        if (!string.IsNullOrEmpty(playerId))
        {
            SendMessageUpwards("HandleMemberItemClick",playerId,SendMessageOptions.DontRequireReceiver);
        }
    }

    public override bool SetContent(UIAllianceMemberBaseInfo itemInfo)
    {
        if(itemInfo == null)
        {
            return false;
        }
        UIAllianceMemberItemInfo memInfo = itemInfo as UIAllianceMemberItemInfo;

        if(activePointValue != null)
        {
            activePointValue.text = memInfo.activePoint.ToString();
        }

        if(lastLoginValue != null)
        {
            lastLoginValue.text = OUtility.GetFriendlyTimeString(memInfo.lastLoginTime);
        }
        return base.SetContent(itemInfo);
    }
}
