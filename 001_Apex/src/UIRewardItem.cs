/*
 * Shows one combat reward as a count label, a localized name and an icon instantiated from a
 * prefab chosen by item type. SetContent fills the labels and calls CreateRewardItem, which clears
 * itemRoot, adds the matching prefab and hands the reward to its IUIRewardItem component with
 * clicking turned off.
 */
using UnityEngine;
using System;
using net.velmevel.proto;

public class UIRewardItem : MonoBehaviour
{
    public UILabel countValue;
    public UILabel nameValue;

    //掉落模板
    public GameObject rewardItemResource;
    public GameObject rewardItemNormal;
    public GameObject rewardItemStone;
    public GameObject rewardItemEquip;
    public GameObject rewardRune;

    public Transform itemRoot;

    private GameObject CreateRewardItem(UICombatReward reward)
    {
        // Clearing comes before the null check, so a null reward still empties the root, though
        // SetContent returns earlier on null.
        OUtility.ClearChildren(itemRoot);

        if (reward == null)
            return null;

        GameObject rwMould = null;
        switch (reward.itemType)
        {
            case UIItemType.Resource:
                rwMould = rewardItemResource;
                break;
            case UIItemType.Item:
                rwMould = rewardItemNormal;
                break;
            case UIItemType.Stone:
                rwMould = rewardItemStone;
                break;
            case UIItemType.Rune:
                rwMould = rewardRune;
                break;
        }

        // Only resource, item, stone and rune rewards get a prefab; any other type creates
        // nothing.
        if (rwMould == null)
            return null;

        var itemGo = NGUITools.AddChild(itemRoot.gameObject, rwMould);

        var rwCpt = itemGo.GetComponent<IUIRewardItem>();
        if (rwCpt == null)
        {
            // Prefabs lacking an IUIRewardItem component are destroyed and yield null.
            UnityEngine.Object.Destroy(itemGo);
            return null;
        }

        rwCpt.SetInfo(reward);
        rwCpt.SetClickable(false);

        return itemGo;
    }

    public void SetContent(UICombatReward reward)
    {
        if (reward == null)
            return;

        if (countValue != null)
            countValue.text = string.Format("x {0}", reward.count);

        if (nameValue != null)
            nameValue.SetLocal(reward.name);

        CreateRewardItem(reward);
    }
}
