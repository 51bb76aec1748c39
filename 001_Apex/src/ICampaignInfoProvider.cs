/*
 * Campaign chapter screen: reads the selected chapter and the city notice count, changes
 * difficulty by an int level, and navigates to map or city. Four payload-less events announce
 * changes, so handlers read state back through the getters.
 */
using System;
using UnityEngine;

public interface ICampaignInfoProvider
{
    event Action OnBackToMap;
    event Action OnChapterSelected;
    event Action OnChapterUpdated;
    event Action OnCityNoticeUpdate;

    /// <summary>获取当前选择的章节信息</summary>
    UIChapterInfo GetCurChapterInfo();

    /// <summary>章节难度改变</summary>
    bool HardLevelSelectd(int hardLevel);

    /// <summary>返回区域地图</summary>
    bool BackToMap();

    /// <summary>返回城市建筑</summary>
    bool BackToCity();

    /// <summary>领取完资源所能领到的次数</summary>
    int GetCityNotice();

    /// <summary>每一次Campaign开启的时候, 请求一次节点信息</summary>
    void OnStartUpdate();

}
