/*
 * Shows a tiered trial screen built from a provider passed in through PassbyObject, which gives
 * resources, a chapter name and one item per round. SetContent rebuilds the round grid each time
 * the provider raises OnRoundItemUpdate, and it lists only part of the rounds. If the first of the
 * last MIN_ITEM_NUM rounds is finished, it shows those last rounds; otherwise it shows every
 * unfinished round. A reset popup shows the provider's cost and count and calls Reset on confirm,
 * while the redeem and back buttons go straight to the provider.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// 试炼场
/// </summary>
public class GameScreenBattleToc : MonoBehaviour, IGameResourceUpdate, IGameScreen
{
    /// <summary>
    /// Size of the end window of rounds, and the starting value for both numbers in the round
    /// label.
    /// </summary>
    public const int MIN_ITEM_NUM = 3;

    private ITocInfoProvider m_infoprovider;

    public UILabel pointValue;
    public UILabel foodValue;
    public UILabel roundInfo;
    public UILabel chapterName;
    public UIButton btnBack;
    public UIButton btnRedeem;
    public UIButton btnRule;

    public UIButton btnReset;

    public UIGrid roundGrid;
    public UIScrollView roundScrowView;
    public GameObject roundItemPrefab;

    public Transform popResetPanel;
    public UIButton btnResetConfirm;
    public UIButton btnResetCancel;
    public UILabel resetNotice;

    void Awake()
    {
        if (btnRedeem != null)
        {
            EventDelegate.Add(btnRedeem.onClick, HandleBtnRedeemClick);
        }
        if (btnRule != null)
        {
            EventDelegate.Add(btnRule.onClick, HandleBtnRuleClick);
        }
        if (btnBack != null)
        {
            EventDelegate.Add(btnBack.onClick, HandleBtnBackClick);
        }
        if (btnReset != null)
        {
            EventDelegate.Add(btnReset.onClick, HandleBtnResetClick);
        }

        if (btnResetCancel != null)
        {
            EventDelegate.Add(btnResetCancel.onClick, HandleResetCancel);
        }
        if (btnResetConfirm != null)
        {
            EventDelegate.Add(btnResetConfirm.onClick, HandleResetConfirm);
        }
    }

    void HandleResetCancel()
    {       
        if (popResetPanel != null)
        {
            NGUITools.SetActive(popResetPanel.gameObject, false);
        }
    }

    /// <summary>
    /// The popup is closed before Reset, so it is already hidden if Reset leads to an
    /// OnRoundItemUpdate rebuild.
    /// </summary>
    void HandleResetConfirm()
    {
        HandleResetCancel();
        if (m_infoprovider != null)
        {
            m_infoprovider.Reset();
        }
    }

    /// <summary>
    /// Fills the notice with resetCost as {0} and resetTimes as {1}, then shows the popup.
    /// </summary>
    void HandleBtnResetClick()
    {
        if (popResetPanel != null)
        {
            if(resetNotice != null)
            {
                string notice = UIUtility.GetLocal("TOC_RESET_NOTICE", false);
                resetNotice.text = string.Format(notice, m_infoprovider.resetCost, m_infoprovider.resetTimes);
            }
            NGUITools.SetActive(popResetPanel.gameObject, true);
        }
    }

    void HandleBtnRuleClick()
    {

    }

    void HandleBtnRedeemClick()
    {
        if (m_infoprovider != null)
        {
            m_infoprovider.Redeem();
        }
    }

    void HandleBtnBackClick()
    {
        if (m_infoprovider != null)
        {
            m_infoprovider.Back();
        }
    }

    /// <summary>
    /// Passes the chosen round number on to the provider.
    /// </summary>
    void OnEnterBattle(int round)
    {
        if (m_infoprovider != null)
        {
            m_infoprovider.EnterRound(round);
        }
    }


    void OnGetChest(int round)
    {

    }

    /// <summary>
    /// Clears and refills the grid; curIdx becomes the first number of the round label and totalNum
    /// the second.
    /// </summary>
    void SetContent()
    {
        if (m_infoprovider == null)
        {
            return;
        }

        SetResource();

        int totalNum = MIN_ITEM_NUM;
        int curIdx = totalNum;

        if (chapterName != null)
        {
            UIUtility.SetLocal(chapterName, m_infoprovider.chapterName);
        }

        IList<UITocRoundItemInfo> items = m_infoprovider.GetRoundItems();
        if (roundGrid != null)
        {
            OUtility.ClearChildren(roundGrid.transform);
            if (items != null)
            {
                totalNum = items.Count;
                bool showLastItems = false;
                // Example with 10 items: the window starts at items[7]. If that item is Finished,
                // items 7 to 9 are shown, and curIdx takes the round of the last UnLocked one
                // among them, or stays 3 if none is UnLocked.
                if (totalNum > MIN_ITEM_NUM)//判断是否全部已完成
                {
                    UITocRoundItemInfo item = items[totalNum - MIN_ITEM_NUM];
                    if(item.status == UITocRoundItemStatus.Finished)
                    {
                        showLastItems = true;
                        for (int i = totalNum - MIN_ITEM_NUM; i < totalNum; i++)
                        {
                            CreateRoundItem(items[i]);
                            // The status of each listed floor is checked in turn.
                            if (items[i].status == UITocRoundItemStatus.UnLocked)
                            {
                                curIdx = items[i].round;
                            }
                        }
                    }          
                }
                //从这里设置显示的楼层
                if (!showLastItems)
                {
                    // Otherwise unfinished rounds are listed in order, and curIdx is the lowest of
                    // their round numbers, capped at its starting value of 3; e.g. unfinished
                    // rounds 5 and 6 give 3.
                    foreach (UITocRoundItemInfo item in items)
                    {
                        if (item.status == UITocRoundItemStatus.Finished)
                        {
                            continue;
                        }

                        curIdx = Mathf.Min(curIdx, item.round);
                        CreateRoundItem(item);
                    }
                }                
            }

            // Invoke with delay 0 runs the grid layout later rather than inside this call.
            Invoke("FilterAndSortItems", 0);               
        }

        if (roundInfo != null)
        {
            // Shows curIdx in cyan and totalNum in white, e.g. "[00ffff]4[ffffff]/10"; with no
            // items both stay 3.
            roundInfo.text = string.Format("[00ffff]{0}[ffffff]/{1}", curIdx, totalNum);
        }
    }

    void FilterAndSortItems()
    {
        if (roundGrid == null)
        {
            return;
        }

        roundGrid.Reposition();

        if (roundScrowView != null)
        {
            roundScrowView.ResetPosition();
        }
    }

    /// <summary>
    /// Adds one prefab instance under the grid, named as the prefab name plus the round, e.g. round
    /// 7 adds a 7 to the name. Returns null and adds nothing when no prefab is set.
    /// </summary>
    GameObject CreateRoundItem(UITocRoundItemInfo roundItem)
    {

        if (roundItemPrefab == null)
        {
            return null;
        }

        GameObject itemObj = NGUITools.AddChild(roundGrid.gameObject, roundItemPrefab);
        itemObj.name = roundItemPrefab.name + roundItem.round;

        UITocRoundItemPanel itemPanel = itemObj.GetComponent<UITocRoundItemPanel>();

        if (itemPanel != null)
        {
            itemPanel.SetContent(roundItem);
        }

        return itemObj;
    }

    /// <summary>
    /// Handler for the provider's OnRoundItemUpdate event; rebuilds the whole screen.
    /// </summary>
    void HandleRoundItemUpdate()
    {
        SetContent();
    }



    void SetResource()
    {
        if (m_infoprovider == null)
        {
            return;
        }

        if (pointValue != null)
        {
            pointValue.text = m_infoprovider.tocPoint.ToString();
        }

        if (foodValue != null)
        {
            foodValue.text = m_infoprovider.food.ToString();
        }
    }

    #region IGameResourceUpdate implementation

    public void HandleResourceUpdate()
    {
        SetResource();
    }

    #endregion

    #region IGameScreen implementation

    public object PassbyObject
    {
        set
        {
            ITocInfoProvider provider = value as ITocInfoProvider;
            // The old provider is unsubscribed before the new one is subscribed; here SetContent
            // runs after subscribing.
            if (m_infoprovider != null)
            {
                m_infoprovider.OnRoundItemUpdate -= HandleRoundItemUpdate;
                m_infoprovider = null;
            }
            if (provider == null)
            {
                Debug.LogError("Passby of screen \"BattleToc\" should implement ITocInfoProvider");
                return;
            }
            m_infoprovider = provider;
            if (m_infoprovider != null)
            {
                m_infoprovider.OnRoundItemUpdate += HandleRoundItemUpdate;
            }
            SetContent();

        }
    }

    public void OnVisibleWithoutTransition()
    {
    }

    public bool BeginTransitionIn()
    {
        return false;
    }

    public bool BeginTransitionOut()
    {
        return false;
    }

    #endregion
}
