/*
 * Three ability states in the order NotReady, Ready, Casting, valued 0 to 2.
 */
using UnityEngine;

public enum CombatAbilityStatus
{
    NotReady = 0,
    Ready = 1,
    Casting = 2,
}
