/*
 * Shows one newly granted armory item as an icon with a "Lv." rating label, and ignores a null
 * item.
 */
using UnityEngine;
using net.velmevel.proto;

public class UIArmoryNewItem : MonoBehaviour
{
    public UILabel labelRating;
    public Transform icon;

    public void SetInfo(ResArmoryItemInfo info)
    {
        if (info == null)
        {
            return;
        }

        if (labelRating != null)
        {
            labelRating.text = string.Format("Lv.{0}", info.rating);
        }

        if (icon != null)
        {
            UIUtility.SetImage(icon, info.icon);
        }
    }
}
