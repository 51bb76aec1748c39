/*
 * Builds the chest-opening view data for crusade rewards with no chest object, using a new
 * CrusaderRewardSnapshot as the provider so that leaving the chest view tells CrusaderVisualMgr
 * the reward was confirmed.
 */
using net.velmevel.proto;
using System.Collections.Generic;
using UnityEngine;


public class CrusaderRewardSnapshot : ChestSnapshot, IChestInfoProvider
{
    public static UIChestOpenInfo GetOpenInfo(IList<GameThingInfo> rewards)
    {
        UIChestOpenInfo openInfo = new UIChestOpenInfo();
        openInfo.infoProvider = new CrusaderRewardSnapshot();
        openInfo.chest = null;
        openInfo.items = ChestSnapshot.GetChestItems(rewards);
        return openInfo;
    }

    public void ExitChestOpen()
    {
        CrusaderVisualMgr.Instance.OnRewardConfirm();
    }
}
