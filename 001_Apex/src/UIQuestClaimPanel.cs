/*
 * Confirmation popup for claiming a quest reward: SetContent stores the quest id and shows the
 * name and reward cards, and OK sends HandleQuestClaim upward with that id before closing.
 */
using UnityEngine;

public class UIQuestClaimPanel : UIReportLootBaseView
{//领取任务奖励弹窗

    public UIButton btnOkay;
    public UIButton btnClose;
    public UILabel nameValue;
    private string m_questID = string.Empty;

    protected override void Awake()
    {
        if (btnClose != null)
        {
            EventDelegate.Add(btnClose.onClick, HandleCloseClick);
        }

        if (btnOkay != null)
        {
            EventDelegate.Add(btnOkay.onClick, HandleOkayClick);
        }
    }

    private void HandleOkayClick()
    {
        // If ButtonMgr refuses the button, nothing is sent and the popup stays open.
        if (!ButtonMgr.Instance.NotifyButtonActivate("QuestClaimConfirm"))
        {
            return;
        }

        // This is sent before HandleCloseClick, which clears m_questID; the reverse order would
        // pass an empty id.
        SendMessageUpwards("HandleQuestClaim", m_questID, SendMessageOptions.DontRequireReceiver);
        // Closing has its own ButtonMgr check, so the popup can stay open after the claim message
        // was sent.
        HandleCloseClick();
    }

    private void HandleCloseClick()
    {
        if (!ButtonMgr.Instance.NotifyButtonActivate("QuestClaimExit"))
        {
            return;
        }

        m_questID = string.Empty;
        NGUITools.SetActive(gameObject, false);
    }
    
    public void SetContent(UIQuestItemInfo questItemInfo)
    {
        if (questItemInfo == null)
        {
            Debug.LogError("UIQuestClaimPanel.SetContent() questItemInfo is null!");
            return;
        }

        m_questID = questItemInfo.questID;

        if (nameValue != null)
        {
            UIUtility.SetLocal(nameValue, questItemInfo.questName);
        }


        if (rewardItemRoot == null)
        {
            return;
        }

        var itemSet = questItemInfo.rewards;
        CreateRewards(itemSet, rewardItemRoot, false);
        UITable table = rewardItemRoot.GetComponent<UITable>();
        if (table != null)
        {
            // Lays the new reward cards out in the table on rewardItemRoot, if it has one.
            table.Reposition();
        }
    }
}
