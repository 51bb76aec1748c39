/*
 * Quest detail popup. SetContent fills the name, description, an objective row and reward cards,
 * then shows the Claim button when the quest is claimable and the OK button otherwise. Claim sends
 * HandleQuestClaim upward with the stored quest id and hides the popup. OK and close share one
 * handler behind a ButtonMgr check.
 */
using UnityEngine;
using net.velmevel.proto;

public class UIQuestDetailItem : UIReportLootBaseView
{
    public UILabel nameValue;
    public UIButton btnClose;
    public UILabel detailDesc;
    public UIButton btnOk;
    public UIButton btnClaim;
    public UIScrollView descScrollView;

    public Transform tranObjective;
    public Transform iconObjective;
    public Transform iconFrame;
    public UILabel labelObjective;
    
    private string m_questId;
    
    protected override void Awake()
    {
        if (btnClose != null)
        {
            EventDelegate.Add(btnClose.onClick, HandleBtnCloseClick);
        }
        if (btnOk != null)
        {
            EventDelegate.Add(btnOk.onClick, HandleBtnCloseClick);
        }
        if (btnClaim != null)
        {
            EventDelegate.Add(btnClaim.onClick, HandleBtnClaimClick);
        }
    }

    private void HandleBtnClaimClick()
    {
        if (!ButtonMgr.Instance.NotifyButtonActivate("QuestClaimConfirm"))
        {
            return;
        }

        // Hides the popup directly, so the close handler's "QuestDetailConfirm" check is not
        // applied after a claim.
        SendMessageUpwards("HandleQuestClaim", m_questId, SendMessageOptions.DontRequireReceiver);
        NGUITools.SetActive(gameObject, false);
    }

    private void Disable()
    {
        m_questId = null;
    }

    private void HandleBtnCloseClick()
    {
        if (!ButtonMgr.Instance.NotifyButtonActivate("QuestDetailConfirm"))
        {
            return;
        }

        NGUITools.SetActive(gameObject, false);
    }

    public void SetContent(UIQuestItemInfo questItem)
    {
        if(questItem == null)
        {
            return;
        }

        m_questId = questItem.questID;

        if (nameValue != null)
        {
            UIUtility.SetLocal(nameValue, questItem.questName);
        }
        
        if (detailDesc != null)
        {

            UIUtility.SetLocal(detailDesc, questItem.detailDesc);
        }

        if(tranObjective != null)
        {
            // The row is hidden when objectiveStr is null or empty, but its label and icons are
            // still filled.
            NGUITools.SetActive(tranObjective.gameObject, !string.IsNullOrEmpty(questItem.objectiveStr));

            if (labelObjective != null)
            {
                // A progress of "3/10" gives the localized objective text, a space, then "3/10".
                labelObjective.text = UIUtility.GetLocal(questItem.objectiveStr) + ' ' + questItem.progress;
            }
            if (iconObjective != null)
            {
                UIUtility.SetImage(iconObjective, questItem.questIcon);
            }
            if (iconFrame != null)
            {
                // The frame sprite and its tint both come from colorRank, as in the quest list
                // row.
                UIUtility.SetImage(iconFrame, UIUtility.GetItemFrameIcon(questItem.colorRank));
                UISprite frameImg = iconFrame.GetComponent<UISprite>();
                if(frameImg != null)
                {
                    frameImg.color = UIUtility.GetItemFragmentColor(questItem.colorRank);
                }
            }
        }


        if (descScrollView != null)
        {
            // Scrolls the description back to its start for the new text.
            descScrollView.ResetPosition();
        }

        var itemSet = questItem.rewards;
        // CreateRewards from UIReportLootBaseView builds the cards under rewardItemRoot.
        CreateRewards(itemSet, rewardItemRoot, false);

        if (btnClaim != null)
        {
            // Claim and OK take opposite states from questItem.claim, so exactly one of them shows
            // when both are assigned.
            NGUITools.SetActive(btnClaim.gameObject, questItem.claim);
        }

        if (btnOk != null)
        {
            NGUITools.SetActive(btnOk.gameObject, !questItem.claim);
        }
    }
    
}
