/*
 * Everything combat code needs from one army: identity and team, stats, positions and width,
 * liveness and deploy cell, commander and soldier points, sound playback at three priorities,
 * ability levels, stun immunity, and buff text and icons. Events report death, end of combat and
 * basic or active ability fire.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using net.velmevel.proto;


public interface ICombatObject
{
    /// <summary>
    /// Passes the dead object itself, so one handler can serve many armies.
    /// </summary>
    event Action<ICombatObject> ICO_OnDeath;
    event Action ICO_OnEndCombat;
    event Action ICO_OnBasicAbilityFired;
    event Action ICO_OnActiveAbilityFired;

    /// <summary>
    /// Held as an id, not an object reference.
    /// </summary>
    int ICO_LastAttacker { get; }
    AbilityData ICO_LastAttackData { get; }

    string ICO_Name { get; }
    GameObject ICO_GameObject { get; }
    int ICO_Id { get; }
    Team ICO_Team { get; }
    ArmyStats ICO_Stats { get; }
    ArmyStatsCombat ICO_CombatStats { get; }
    FlankBonus ICO_FlankBonusClear { get; }

    Transform ICO_Transform { get; }
    Vector3 ICO_Position { get; }
    Vector3 ICO_Center { get; }
    Vector3 ICO_ArmyForwardCenter { get; }
    float ICO_ArmyWidth { get; }

    bool ICO_IsAlive { get; }
    int ICO_DeployRow { get; }
    int ICO_DeployCol { get; }

    IAbilitySoldierQuery ICO_Commander { get; }
    Transform ICO_Commander_Transform { get; }
    Transform ICO_CommanderTargetPoint { get; }
    Transform ICO_Commander_PresentationFocusPoint { get; }
    IList<Soldier> ICO_Soldiers { get; }
    Transform ICO_RandomSoldierTargetPoint { get; }

    void ICO_PlaySoundLowPriority(string soundName);
    void ICO_PlaySoundMedPriority(string soundName);
    void ICO_PlaySoundHighPriority(string soundName);
    void ICO_PlayGetHitSound();
    bool ICO_LogCombat { get; }

    int ICO_GetAbilityLevel(string abilityName);
    bool ICO_ImmuneToStun { get; }
    void ICO_AddBuffText(string inText);
    void ICO_AddBuffIndicatorIcon(UICombatBuffInfo info);
    /// <summary>
    /// Icons are added with full info but removed by buff id alone.
    /// </summary>
    void ICO_RemoveBuffIndicatorIcon(int buffId);
}
