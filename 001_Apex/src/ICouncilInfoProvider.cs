using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Hero council screen: unlocked and locked heroes, and summoning.
/// </summary>
public interface ICouncilInfoProvider
{
    /// <summary>
    /// Raised when a hero is summoned, with that hero's info.
    /// </summary>
    event Action<UIHeroSummonedInfo> onHeroSummoned;
    /// <summary>
    /// Forces the screen to redraw.
    /// </summary>
    event Action onForceUpdate;

    /// <summary>
    /// The list the screen shows, held by the provider; the screen clears and refills it.
    /// </summary>
    ICollection<UIHeroCouncilInfo> heroesToSummon { get; }

    /// <summary>已解锁的英雄列表</summary>
    ICollection<UIHeroCouncilInfoUnlocked> GetUnlockedHeroes();

    /// <summary>未解锁的英雄列表</summary>
    ICollection<UIHeroCouncilInfoLocked> GetLockedHeroes();

    /// <summary>召唤指定的英雄</summary>
    void SummonHero(string id);

    /// <summary>初始化英雄背包</summary>
    void OpenInventory();

    /// <summary>返回到上层界面</summary>
    void TurnBack();
}
