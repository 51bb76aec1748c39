/*
 * Popup that shows one mail. SetContent chooses the attachment or the plain layout by whether the
 * mail has rewards. It fills the title and the matching body, builds one reward widget per reward
 * under the table, and resets both scroll views. Claim and Delete send the stored mail id upward
 * as OnClaimMail or OnDeleteMail and close the panel; either close button only hides it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UIMailReadPanel : MonoBehaviour
{
    public UIButton btnClose;
    public UIButton btnClaim;
    public UIButton btnDelete;
    public UIButton btnSmallClose;

    public UILabel title;
    public UILabel bodyWithAttachments;
    public UILabel bodyWithoutAttachments;

    public Transform attachMentView;
    public Transform withoutAttachMentView;

    public GameObject rewardItemResource;
    public GameObject rewardItemNormal;
    public GameObject rewardItemStone;
    public GameObject rewardRune;

    public UIScrollView scrollViewAttach;
    public UIScrollView scrollViewNoAttach;
    public UITable rewardRoot;

    /// <summary>
    /// Set by SetContent and read by the claim and delete handlers; a null detail leaves the
    /// previous id in place.
    /// </summary>
    string m_mailID;

    void Awake()
    {
        if (btnClose != null)
        {
            EventDelegate.Add(btnClose.onClick, HandleBtnCloseClick);
        }

        if (btnClaim != null)
        {
            EventDelegate.Add(btnClaim.onClick, HandleBtnClaimClick);
        }

        if (btnDelete != null)
        {
            EventDelegate.Add(btnDelete.onClick, HandleBtnDeleteClick);
        }

        if (btnSmallClose != null)
        {
            EventDelegate.Add(btnSmallClose.onClick, HandleBtnCloseClick);
        }
    }

    void HandleBtnClaimClick()
    {
        SendMessageUpwards("OnClaimMail", m_mailID, SendMessageOptions.DontRequireReceiver);

        NGUITools.SetActive(gameObject, false);
    }

    void HandleBtnDeleteClick()
    {
        SendMessageUpwards("OnDeleteMail", m_mailID, SendMessageOptions.DontRequireReceiver);

        NGUITools.SetActive(gameObject, false);
    }

    void HandleBtnCloseClick()
    {
        NGUITools.SetActive(gameObject, false);
    }

    public void SetContent(UIMailDetailInfo detail)
    {
        if (detail == null)
        {
            return;
        }

        m_mailID = detail.mailID;

        if (title != null)
        {
            title.text = detail.title;
        }


        // A null or empty reward list counts as no attachments.
        bool hasReward = (detail.rewards != null && detail.rewards.Count > 0);

        if (withoutAttachMentView != null)
        {
            NGUITools.SetActive(withoutAttachMentView.gameObject, !hasReward);
        }

        if (attachMentView != null)
        {
            NGUITools.SetActive(attachMentView.gameObject, hasReward);
        }

        if (bodyWithAttachments != null && hasReward)
        {
            bodyWithAttachments.text = detail.body;
        }

        if(bodyWithoutAttachments != null && !hasReward)
        {
            bodyWithoutAttachments.text = detail.body;
        }

        // Reward widgets are rebuilt only when there are rewards; otherwise the old ones stay
        // under the hidden attachment view.
        if (hasReward)
        {
            CreatRewardItems(detail.rewards);
        }

        if (scrollViewAttach != null)
        {
            scrollViewAttach.ResetPosition();
        }

        if (scrollViewNoAttach != null)
        {
            scrollViewNoAttach.ResetPosition();
        }
    }

    void CreatRewardItems(ICollection<UICombatReward> items)
    {
        if (rewardRoot != null)
        {
            // Old reward widgets are cleared before new ones are added; with no rewardRoot nothing
            // is built at all.
            OUtility.ClearChildren(rewardRoot.transform);

            if (items == null)
            {
                return;
            }

            foreach (var item in items)
            {
                if (item == null)
                {
                    continue;
                }

                CreatRewardItem(item);
            }

            //filter and sort rewards
            Invoke("FilterAndSortItems", .0f);
        }

    }

    GameObject CreatRewardItem(UICombatReward reward)
    {
        GameObject itemPrefab = null;

        // Resource, Chest, Common and EXP share the resource prefab, and Stone and Hero share the
        // stone prefab; any other type has no prefab and is skipped.
        switch (reward.itemType)
        {
            case UIItemType.Resource:
            case UIItemType.Chest:
            case UIItemType.Common:
            case UIItemType.EXP:
                itemPrefab = rewardItemResource;
                break;
            case UIItemType.Item:
                itemPrefab = rewardItemNormal;
                break;
            case UIItemType.Stone:
            case UIItemType.Hero:
                itemPrefab = rewardItemStone;
                break;
            case UIItemType.Rune:
                itemPrefab = rewardRune;
                break;
        }

        
        if (itemPrefab == null)
        {
            return null;
        }

        GameObject go = NGUITools.AddChild(rewardRoot.gameObject, itemPrefab);

        IUIRewardItem itemReward = go.GetComponent<IUIRewardItem>();

        // A prefab without an IUIRewardItem component cannot be filled, so the new child is
        // destroyed and the reward skipped.
        if (itemReward == null)
        {
            Destroy(go);
            return null;
        }

        itemReward.SetInfo(reward);

        // Mail rewards are display-only, so their click handling is switched off.
        itemReward.SetClickable(false);

        return go;
    }

    /// <summary>
    /// Reached through a zero-delay Invoke from CreatRewardItems rather than inline; lays out the
    /// table's children.
    /// </summary>
    void FilterAndSortItems()
    {
        if (rewardRoot == null)
        {
            return;
        }

        rewardRoot.Reposition();
    }
    
}
