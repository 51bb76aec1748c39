/*
 * Member row for the main alliance view. It adds formatted activity points to the base fields. On
 * a target click it sends itself upward as "ShowMemberMenu", so UIAllianceMainView can open its
 * popup beside the row.
 */
using UnityEngine;

public class UIAllianceMemberItem : UIAllianceMemberItemBase
{
    public UILabel    activePointValue;
    public UIButton btnTarget;

    public override bool SetContent(UIAllianceMemberBaseInfo itemInfo)
    {
        UIAllianceMemberItemInfo memInfo = itemInfo as UIAllianceMemberItemInfo;
        if (memInfo != null &&  
            activePointValue != null)
        {
            activePointValue.text = UIUtility.NumFormat(memInfo.activePoint);
        }
        return base.SetContent(itemInfo);
    }

    /// <summary>
    /// Called from the base class's Awake, so the target button is wired once when the row is
    /// created.
    /// </summary>
    public override void InitButtons()
    {
        if(btnTarget != null)
        {
            EventDelegate.Add(btnTarget.onClick,HandleBtnTargetClick);
        }
        base.InitButtons();
    }

    private void HandleBtnTargetClick()
    {
        SendMessageUpwards("ShowMemberMenu",this,SendMessageOptions.DontRequireReceiver);
    }
}
