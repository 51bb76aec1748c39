/*
 * Exposes an ability payload's id, target point, radius and data, raises end and target-inactive
 * events, and takes targets, initiator and projectile firing from callers.
 */
using net.velmevel.proto;
using System;
using System.Collections.Generic;
using UnityEngine;

public interface IAbilityPayloadQuery
{
    event Action IPQ_onPayloadEnd;
    event Action IPQ_onTargetInactive;

    int IPQ_Id { get; }

    Vector3 IPQ_TargetPoint { get; }
    float IPQ_targetRadius { get; }
    AbilityDataPayload IPQ_Data { get; }

    /// <summary>
    /// Write-only: callers set the flank bonus but cannot read it back.
    /// </summary>
    FlankBonus IPQ_FlankBonus { set; }

    void IPQ_OnProjectileFired(int initiatorId, int targetId);
    void IPQ_SetTargetedArmies(IEnumerable<int> targetedArmies);
    void IPQ_SetDeliveryInitiator(ICombatObject initiator);

    IList<ICombatObject> IPQ_GetPrecalculatedTargets();
}
