/*
 * Shows which hero uses an item: the hero's icon and a rank frame chosen from the hero's quality.
 */
using UnityEngine;

public class UIInventoryInfoUsedBy : MonoBehaviour
{
    public Transform iconHero;
    public Transform frameRank;

    public void SetInfo(UIInventoryItemDetailUsedBy info)
    {
        if(iconHero != null)
        {
            UIUtility.SetImage(iconHero, info.icon);
        }

        if(frameRank != null)
        {
            UIUtility.SetImage(frameRank, UIUtility.GetHeroFrameIcon(info.quality));
        }
    }
}
