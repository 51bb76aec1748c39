/*
 * Fills an item tooltip. The reward item widget receives the detail and is made inert, then the
 * name, owned count, level requirement, description and price labels are filled. A drop-rate line
 * is added for campaign rewards, and the background is resized to fit.
 */
using UnityEngine;
using net.velmevel.proto;

public class UIPopLootItemPanel : UIPopBasePanel
{
    public Transform item;
    public UILabel labelName;
    public UILabel labelCost;
    public UILabel labelOwnCount;
    public UILabel labelInfo;
    public UILabel labelLevelRequirement;
    public UILabel labelDropRate;
    public UISprite descBg;

    public bool showDropRate = true;

    public void SetInfo(UICombatRewardDetail detail)
    {
        // The reward widget is updated before the null check, so it receives null details too.
        if (item != null)
        {
            IUIRewardItem rewardItem = item.GetComponent<IUIRewardItem>();

            if (rewardItem != null)
            {
                rewardItem.SetInfo(detail);
                // Click and press are turned off so the icon inside the popup only displays.
                rewardItem.SetClickable(false);
                rewardItem.SetPressable(false);
            }
        }

        if (detail == null)
        {
            return;
        }

        if (labelName != null)
        {
            labelName.text = UIUtility.GetLocal(detail.name);
        }

        if (labelOwnCount != null)
        {
            labelOwnCount.text = string.Format("{0}", detail.ownCount);
            // A zero count hides the label; the number is shown without the NumFormat used
            // elsewhere.
            NGUITools.SetActive(labelOwnCount.gameObject, detail.ownCount > 0);
        }

        if (labelLevelRequirement != null)
        {
            labelLevelRequirement.text = detail.requirements;
        }

        if (labelInfo != null)
        {
            labelInfo.text = UIUtility.GetLocal(detail.description);
        }

        if (labelCost != null)
        {
            labelCost.text = string.Format("{0}", detail.price);
            // A price of zero or less hides the cost label.
            NGUITools.SetActive(labelCost.gameObject, detail.price > 0);
        }

        bool shouldShowDropRate = detail.context == "campaign";

        // Moves the bottom anchor only when visibility flips: showing subtracts the label height
        // and hiding adds it back, so the offset never accumulates.
        if (shouldShowDropRate != showDropRate)
        {
            showDropRate = shouldShowDropRate;

            int bottomDelta = showDropRate ? labelDropRate.height : -labelDropRate.height;

            descBg.bottomAnchor.absolute -= bottomDelta;
        }

        if (showDropRate)
        {
            labelDropRate.text = UIUtility.GetLocal(detail.dropRateDesc);
        }
        else
        {
            labelDropRate.text = string.Empty;
        }
    }
}
