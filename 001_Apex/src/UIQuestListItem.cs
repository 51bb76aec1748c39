/*
 * One row of the quest list. SetContent fills the icon, colored frame, name, progress, description
 * and reward cards, decides which of the show, detail and claim buttons appear, and starts a
 * countdown when remaining time is shown. Update advances the GameTimer and UpdateTime redraws the
 * label; at zero the row drops the timer and asks QuestMgr for a quest update. Clicks pass the
 * stored quest to parent objects with SendMessageUpwards, after a ButtonMgr check named after the
 * quest id.
 */
using UnityEngine;
using net.velmevel.proto;

public class UIQuestListItem : MonoBehaviour
{
    public UITexture itemIcon;
    public Transform itemFrameIcon;
    public UILabel nameValue;
    public UIButton btnClaim;
    public UIButton btnShow;
    public UIButton btnDetail;
    public UIButton btnTarget;
    public UILabel timeValue;
    public UILabel progressValue;
    public UILabel description;
    public Transform notice;

    public GameObject rewardItemResource;
    public GameObject rewardItemNormal;
    public GameObject rewardItemStone;
    public GameObject rewardRune;
    public UITable rewardRoot;

    public Color comeInTimeColor;
    public Color keepTimeColor;

    /// <summary>
    /// Null whenever no countdown runs; replaced on each SetContent call that shows a positive
    /// remaining time.
    /// </summary>
    GameTimer m_timer;
    /// <summary>
    /// Set by SetContent and cleared on disable; the click handlers do nothing while it is null.
    /// </summary>
    private UIQuestItemInfo m_questItem;
    
    private void Awake()
    {
        if (btnClaim != null)
        {
            EventDelegate.Add(btnClaim.onClick, HandleClaimClick);
        }
        if (btnShow != null)
        {
            EventDelegate.Add(btnShow.onClick, HandleShowClick);
        }
        if (btnTarget != null)
        {
            EventDelegate.Add(btnTarget.onClick, HandleBtnTargetClick);
        }
        if (btnDetail != null)
        {
            EventDelegate.Add(btnDetail.onClick, HandleBtnTargetClick);
        }
    }

    private void OnDisable()
    {
        if (m_questItem != null)
        {
            m_questItem = null;
        }
    }

    private void HandleBtnTargetClick()
    {
        if (m_questItem == null)
        {
            return;
        }
        // For quest id "q7" the name is "QuestItem_q7", the name SetContent gives btnDetail's
        // GameButton.
        if (!ButtonMgr.Instance.NotifyButtonActivate("QuestItem_" + m_questItem.questID))
        {
            return;
        }
        // Random quests go to claim or show depending on claim state; all others open the detail
        // view. btnTarget and btnDetail both use this handler. 002 has no random type: no quest
        // carries QUEST_TYPE_MAX, so daily quests keep their detail view.
        if (m_questItem.questType == QuestType.QUEST_TYPE_MAX)
        {
            if (m_questItem.claim)
            {
                SendMessageUpwards("OnQuestItemClaimClick", m_questItem, SendMessageOptions.DontRequireReceiver);
            }
            else
            {
                SendMessageUpwards("OnQuestItemShowClick", m_questItem, SendMessageOptions.DontRequireReceiver);
            }
        }
        else
        {
            SendMessageUpwards("OnShowQuestDetail", m_questItem, SendMessageOptions.DontRequireReceiver);
        }
    }

    private void HandleShowClick()
    {
        if (m_questItem != null)
        {
            if (!ButtonMgr.Instance.NotifyButtonActivate("QuestShow_" + m_questItem.questID))
            {
                return;
            }

            // Unlike the other handlers, this sends the show message for every quest type.
            SendMessageUpwards("OnQuestItemShowClick", m_questItem, SendMessageOptions.DontRequireReceiver);
        }
    }

    private void HandleClaimClick()
    {
        if (m_questItem == null)
        {
            return;
        }
        if (!ButtonMgr.Instance.NotifyButtonActivate("QuestClaim_" + m_questItem.questID))
        {
            return;
        }
        // Only QUEST_TYPE_MAX quests claim straight from the row; any other type sends
        // OnShowQuestDetail, as the target handler does.
        if (m_questItem.questType == QuestType.QUEST_TYPE_MAX)
        {
            SendMessageUpwards("OnQuestItemClaimClick", m_questItem, SendMessageOptions.DontRequireReceiver);
        }
        else
        {
            SendMessageUpwards("OnShowQuestDetail", m_questItem, SendMessageOptions.DontRequireReceiver);
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (m_timer != null)
        {
            // UpdateTime runs only on calls where m_timer.Update() returns true, not on every
            // frame.
            if (m_timer.Update())
            {
                UpdateTime();
            }
        }
    }

    void UpdateTime()
    {
        if (m_timer == null)
        {
            return;
        }

        float remainTime = m_timer.Remaining;

        if (timeValue != null)
        {
            timeValue.text = OUtility.GetFriendlyTimeString(remainTime);
        }

        // The timer is dropped here, so the update request is sent once per countdown and not
        // again on later frames.
        if (remainTime == 0.0f)
        {
            m_timer = null;
            QuestMgr.SendQuestUpdateReq();
        }
    }

    /// <summary>
    /// Takes the quest and whether the row offers the show button; with showMe false, the detail
    /// button takes its place.
    /// </summary>
    public virtual void SetContent(UIQuestItemInfo questItem, bool showMe = true)
    {
        if(questItem == null)
        {
            return;
        }
        m_questItem = questItem;
        

        if (itemIcon != null)
        {
            UIUtility.SetTexture(itemIcon, questItem.questIcon);
        }

        if (itemFrameIcon != null)
        {
            UIUtility.SetImage(itemFrameIcon, UIUtility.GetItemFrameIcon(questItem.colorRank));
            UISprite frameImg = itemFrameIcon.GetComponent<UISprite>();
            if(frameImg != null)
            {
                frameImg.color = UIUtility.GetItemFragmentColor(questItem.colorRank);
            }
        }

        if (nameValue != null)
        {
            UIUtility.SetLocal(nameValue, questItem.questName);
        }

        if (progressValue != null)
        {
            progressValue.text = questItem.progress;
        }
        
        if(description != null)
        {
            UIUtility.SetLocal(description, questItem.description);
        }

        if (timeValue != null)
        {
            NGUITools.SetActive(timeValue.gameObject, questItem.showRemainTime);
            // keepTimeColor when questItem.keepTime is true, comeInTimeColor when it is false.
            timeValue.color = questItem.keepTime ? keepTimeColor : comeInTimeColor;
            // A countdown starts only for positive remaining time. Otherwise any timer from
            // earlier content is dropped.
            if (questItem.showRemainTime && questItem.remainTime > 0)
            {
                m_timer = new GameTimer(questItem.remainTime, 0.1f);
                // Called at once so the label shows the starting time before the first tick.
                UpdateTime();
            }
            else
            {
                m_timer = null;
            }
        }

        if (btnShow != null)
        {
            // AddMissingComponent reuses the GameButton on later SetContent calls, and ScriptAwake
            // names it with the same string HandleShowClick checks.
            var button = NGUITools.AddMissingComponent<GameButton>(btnShow.gameObject);
            button.ScriptAwake("QuestShow_" + questItem.questID);
            // With showMe true an unclaimable quest shows btnShow, and with showMe false it shows
            // btnDetail; a claimable quest hides both and shows btnClaim and notice instead.
            NGUITools.SetActive(btnShow.gameObject, showMe && !questItem.claim);
        }

        if(btnDetail != null)
        {
            var button = NGUITools.AddMissingComponent<GameButton>(btnDetail.gameObject);
            button.ScriptAwake("QuestItem_" + questItem.questID);
            NGUITools.SetActive(btnDetail.gameObject, !showMe && !questItem.claim);
        }

        if (btnClaim != null)
        {
            var button = NGUITools.AddMissingComponent<GameButton>(btnClaim.gameObject);
            button.ScriptAwake("QuestClaim_" + questItem.questID);
            NGUITools.SetActive(btnClaim.gameObject, questItem.claim);
        }

        if(notice != null)
        {
            NGUITools.SetActive(notice.gameObject, questItem.claim);
        }

        if (rewardRoot != null)
        {
            // Cards from earlier content are removed before the new ones are built.
            OUtility.ClearChildren(rewardRoot.transform);
        }

        var itemSet = questItem.rewards;
        for(int i=0; i<itemSet.Count; ++i)
        {
            CreatRewardItem(itemSet[i]);
        }


        if (rewardRoot != null)
        {
            // Lays out the new cards once all of them are added.
            rewardRoot.Reposition();
        }
    }

    /// <summary>
    /// Picks a prefab by item type: Resource, Chest and Common share one, and Stone and Hero share
    /// another. Unknown types or unassigned prefabs give null, and a clone without IUIRewardItem is
    /// destroyed. Built cards are set not clickable.
    /// </summary>
    GameObject CreatRewardItem(UIGameThingInfo reward)
    {
        GameObject itemObj = null;
        switch (reward.itemType)
        {
            case UIItemType.Resource:
            case UIItemType.Chest:
            case UIItemType.Common:
                itemObj = rewardItemResource;
                break;
            case UIItemType.Item:
                itemObj = rewardItemNormal;
                break;
            case UIItemType.Stone:
            case UIItemType.Hero:
                itemObj = rewardItemStone;
                break;
            case UIItemType.Rune:
                itemObj = rewardRune;
                break;
            default:
                break;
        }

        if (itemObj == null)
        {
            return null;
        }

        GameObject card = NGUITools.AddChild(rewardRoot.gameObject, itemObj);
        IUIRewardItem rewardItem = card.GetComponent<IUIRewardItem>();
        if (rewardItem == null)
        {
            UnityEngine.Object.Destroy(card);
            return null;
        }

        rewardItem.SetInfo(reward);
        rewardItem.SetClickable(false);

        return card;
    }
}
