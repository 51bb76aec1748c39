/*
 * Contract for a deploy tactic point tied to an owning army and ability.
 */
using UnityEngine;

public interface IDeployTactPoint
{
    bool IsHighlighted { get; set; }
    Vector3 WorldPosition { get; set; }
    ICombatObject OwnerArmy { get; set; }
    Ability OwnerAbility { get; set; }
}
