/*
 * Base combat report: result, animation flag, level-up and promotion checks, notifications, and
 * continue or retry.
 */
using net.velmevel.proto;
public interface ICombatReportInfo
{
    bool PlayAnimation { get; }
    UICombatResult Result();

    /// <summary>玩家角色升级了吗</summary>
    bool HasPlayerLevelUp(ref int levelUpFrom, ref int levelUpTo);
    bool HasHeroPromotionReady();

    // 让战斗报告通知英雄晋升完毕
    void NotifyHeroPromotionReady();

    // 让战报通知有新英雄出现在英雄列表中
    void NotifyNewHeroList();

    //点击继续，后续动作
    void TurnForward();

    void Retry();
}
