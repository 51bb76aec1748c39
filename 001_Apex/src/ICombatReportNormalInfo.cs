/*
 * Standard report adds combat type, player info, rewards filtered by an optional tag, heroes,
 * casualties, stars, mana and retry.
 */
using System.Collections.Generic;

using net.velmevel.proto;

public interface ICombatReportNormalInfo : ICombatReportInfo
{
    UICombatType GetCombatType();
    UIPlayerInfo GetLastPlayerInfo();
    //Get Rewards of current battle report
    IList<UIGameThingInfo> GetRewards(string tag = "");
    IList<UIBattleHeroInfo> GetPlayerHeroes();
    IList<UICombatCasualty> GetCasualties();
    bool showStars { get; }
    int GetScoreStars ();
	int GetMana();

    /// <summary>解锁下一个区域</summary>
    void NotifyBuildingUnlock();

    /// <summary>战斗失败能否继续挑战</summary>
    bool CanRetry { get; }
}
