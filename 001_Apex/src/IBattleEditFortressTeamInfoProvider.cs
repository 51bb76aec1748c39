/*
 * Adds shooting-tower choice to team editing: ChangePvpTower picks by type string, and
 * onShootingTowerChanged lets listeners re-read GetTower.
 */
using System.Collections.Generic;

public interface IBattleEditFortressTeamInfoProvider : IBattleEditTeamBasicInfoProvider
{
    event System.Action onShootingTowerChanged;

    void ResetPreDefenderTeam();

    /// <summary>获取当前使用的塔信息</summary>
    UIEditTeamShootingTower GetTower();

    /// <summary>返回塔的列表</summary>
    ICollection<UIEditTeamSelectShootingTower> GetSelectableTowers();

    /// <summary>玩家选择了一种塔</summary>
    void ChangePvpTower(string type);
}
