/*
 * Shows one source an item can be obtained from and keeps that source for its two buttons. The
 * target button sends the source's link string upward as OnFromItemLinkClicked when it is
 * non-empty, and the raid button passes that link to the source's own raidCampaign callback.
 * Before SetInfo runs, both handlers do nothing.
 */
using UnityEngine;

public class UIInventoryInfoFrom : MonoBehaviour {
	public Transform icon;
	
	public Transform mask;
	
	public UILabel label;

    public UILabel labelCampaignNo;
	
	public UIButton buttonTarget;
    public UILabel labelDrop;
    public UIButton buttonRaid;


    private string linkStr;

    private UIInventoryItemDetailFrom m_fromInfo;
    // Use this for initialization
    void Awake() {
        if(buttonTarget != null) {
            EventDelegate.Add(buttonTarget.onClick, HandleBtnClick);
        }
        if (buttonRaid != null) {
            EventDelegate.Add(buttonRaid.onClick, HandleBtnRaidClick);
        }
    }

    void HandleBtnRaidClick() {
        if(m_fromInfo != null) {
            m_fromInfo.raidCampaign(m_fromInfo.link);
        }
    }

    void HandleBtnClick() {
        if(!string.IsNullOrEmpty(linkStr)) {
            SendMessageUpwards("OnFromItemLinkClicked", linkStr, SendMessageOptions.DontRequireReceiver);
        }
    }

    public void SetInfo(UIInventoryItemDetailFrom info) {
        if (icon != null) {
            UIUtility.SetImage(icon, info.icon);
        }
        m_fromInfo = info;

        if (label != null) {
            label.text = info.description;
        }

        if (labelCampaignNo != null) {
            labelCampaignNo.text = info.campaignNo;
        }

        if (mask != null) {
            // An unlinkable source gets the mask overlay, and the target button below is disabled
            // for it as well.
            NGUITools.SetActive(mask.gameObject, !info.linkable);
        }
        buttonTarget.isEnabled = info.linkable;

         buttonRaid.isEnabled = info.raidable;

        linkStr = info.link;

        if (labelDrop != null) {
            labelDrop.text = UIUtility.GetLocal(info.dropRateDesc);
        }
    }
}
