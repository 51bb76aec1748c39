/*
 * City screen logic: building selection, building status and player item changes arrive as events,
 * while getters give building info, the pending battle count and towers to upgrade.
 */
using net.velmevel.proto;
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 城堡界面逻辑接口
/// </summary>
public interface ICityInfoProvider
{
    /// <summary>
    /// Passes the building, a flag and a string with each selection change.
    /// </summary>
    event Action<BuildingType, bool, string> onBuildingSelectionChanged;
    event Action<BuildingType> onBuildingStatusChanged;
    event Action<string> onPlayerItemChanged;

    /// <summary>触发建筑引导</summary>
    bool GuideBuildings();

    /// <summary>重置建筑选择</summary>
    void ResetSelection();

    /// <summary>返回当前待领取的游戏资源次数</summary>
    int BattleNum { get; }

    /// <summary>返回指定建筑的信息或通知</summary>
    UIBuildingInfo GetBuildingInfo(BuildingType building);

    /// <summary>要升级的塔列表</summary>
    ICollection<UIFortressUpgradeTowerInfo> GetNextUpgradeTowers();
}
