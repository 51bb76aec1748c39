/*
 * Shows a tooltip for an item with an optional text line; UIRolTipsInfo carries the item info, the
 * text, and whether that text is a localization key.
 */
using UnityEngine;
using net.velmevel.proto;

public class UIRolTipsInfo
{
    public UIGameThingInfo normalItem = null;
    public string runeDesc = null;
    public bool needDescLoc = false;
}

public class UIPopLootRolTips : UIPopBasePanel
{
    public Transform item;
    public UILabel labelName;
    public UILabel labelRuneDesc;

    public void SetInfo(UIRolTipsInfo detail)
    {
        if (detail == null)
        {
            return;
        }

        // Without normalItem, the icon and name keep whatever they showed before.
        if (detail.normalItem != null)
        {
            if (item != null)
            {
                UIUtility.SetImage(item, detail.normalItem.icon);
            }

            if (labelName != null)
            {
                labelName.text = UIUtility.GetLocal(detail.normalItem.name);
            }
        }

        if (labelRuneDesc != null)
        {
            // Passed through GetLocal only when needDescLoc is set; otherwise it is shown as
            // given.
            labelRuneDesc.text = detail.needDescLoc ? UIUtility.GetLocal(detail.runeDesc) : detail.runeDesc;
        }
    }
}
