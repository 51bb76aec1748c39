/*
 * Combat screen contract extending IEnergyInfoProvider: armies per side, commander ability
 * triggers, retreat, auto camera and auto battle, mode flags, and events for readiness, finish,
 * cooldown reset, aborts, army status, progress and hits.
 */
using net.velmevel.proto;
using System;
using System.Collections.Generic;
using UnityEngine;

public interface ICombatInfoProvider : IEnergyInfoProvider
{
    event System.Action onCombatReady;
    event System.Action onCombatFinish;
    event Action onGlobalCooldownReset;
    event Action<int> onAbortAbility;
    event Action<int, UICombatArmyStatus> onArmyStatusChange;
    event Action<float, float> onRolProgressUpdate;
    event Action<int, int> onAbilityHit;

    IList<UICombatArmyInfo> GetArmies(bool isPlayer);
    /// <summary>施放英雄技能</summary>
    void TriggerCommanderAbility(int id, bool enableAutoCenter);
    
    // State data
    bool CanRetreat { get; }

    // 点击后退按钮, 撤退
    bool Retreat();

    /// <summary>
    /// Read together with ResumeAutoCamera, which lifts the suspension.
    /// </summary>
    bool AutoCameraSuspended { get; }
    void ResumeAutoCamera();

    // 处于智能战斗状态
    bool AutoBattleMode { get; set; }

    bool isRolMode { get; }
    bool isPvP { get; }

    bool CanAutoBattleMode { get; }
    bool isReplay { get; }
    ICombatReplayInfoProvider replayInfoProvider { get; }
}
