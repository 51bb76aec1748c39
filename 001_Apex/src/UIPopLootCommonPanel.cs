/*
 * Fills a loot tooltip with the icon, localized name, owned count and description. A drop-rate
 * line is shown only for rewards whose context is campaign, and the description background grows
 * or shrinks to match.
 */
using UnityEngine;

public class UIPopLootCommonPanel : UIPopBasePanel
{
    public Transform item;
    public UILabel labelName;
    public UILabel labelOwnCount;
    public UILabel labelInfo;
    public UILabel labelDropRate;
    public UISprite descBg;

    /// <summary>
    /// Records which layout the background currently has; starting true means the first
    /// non-campaign detail shrinks it.
    /// </summary>
    public bool showDropRate = true;

    public void SetInfo(UICombatRewardDetail detail)
    {
        if (detail == null)
        {
            return;
        }

        if (item != null)
        {
            UIUtility.SetImage(item, detail.icon);
        }

        if (labelName != null)
        {
            labelName.text = UIUtility.GetLocal(detail.name);
        }

        if (labelOwnCount != null)
        {
            labelOwnCount.text = UIUtility.NumFormat(detail.ownCount);
            // The owned count is hidden when it is zero.
            NGUITools.SetActive(labelOwnCount.gameObject, detail.ownCount > 0);
        }

        if (labelInfo != null)
        {
            labelInfo.text = UIUtility.GetLocal(detail.description);
        }

        bool shouldShowDropRate = detail.context == "campaign";

        // The anchor moves only when visibility flips, so repeated calls never shift it twice;
        // with a 30-pixel label, showing lowers the bottom by 30 and hiding raises it by 30.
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
