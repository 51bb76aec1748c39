/*
 * Shows the loot of a campaign raid as a dialog. OnOpen takes a UICampaignRaidInfo, builds reward
 * widgets under lootRoot and resets the scroll view, and both buttons close the dialog by name.
 */
using UnityEngine;

public class UIPveRaidResultPanel : UIReportLootBaseView, IGameDialog
{
    public UIButton btnClose;
    public UIButton btnOK;
    public UIScrollView lootScrowView;
    public Transform lootRoot;

    protected override void Awake()
    {
        if (btnClose != null)
        {
            EventDelegate.Add(btnClose.onClick, HandleBtnCloseClick);
        }

        if (btnOK != null)
        {
            EventDelegate.Add(btnOK.onClick, HandleBtnCloseClick);
        }
    }

    void HandleBtnCloseClick()
    {
        GameUI.CloseDialog("PveRaidResult");
    }

    void OnDisable()
    {
        // Removes the reward widgets so reopening the dialog does not add a second set.
        OUtility.ClearChildren(lootRoot);
    }

    public void SetContent(UICampaignRaidInfo raidInfo)
    {
        if (raidInfo == null)
        {
            return;
        }

        CreateRewards(raidInfo.loots, lootRoot, false, true);

        if (lootScrowView != null)
        {
            lootScrowView.ResetPosition();
        }
    }

    public bool OnOpen(object passby)
    {
        // A passby of the wrong type is logged, and the dialog content is left unchanged.
        UICampaignRaidInfo raidInfo = passby as UICampaignRaidInfo;

        if (raidInfo == null)
        {
            Debug.LogError("Passby of dialog \"PveRaidResult\" should be UICampaignRaidInfo");

            return false;
        }

        SetContent(raidInfo);

        return false;
    }

    public bool OnClose()
    {
        return false;
    }
}
