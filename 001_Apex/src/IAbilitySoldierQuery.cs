/*
 * Exposes a soldier's transform, game object and commander flag, plus the named points an ability
 * uses for launch, targeting, casting and presentation focus.
 */
using UnityEngine;

public interface IAbilitySoldierQuery
{
    Transform IASQ_Transform { get; }
    GameObject IASQ_GameObject { get; }
    bool IASQ_IsCommander { get; }
    Vector3 IASQ_LaunchPoint { get; }
    Transform IASQ_TargetPoint { get; }
    Transform IASQ_CoreCastPoint { get; }
    Transform IASQ_CastPoint01 { get; }
    Transform IASQ_CastPoint02 { get; }
    Transform IASQ_PresentationFocusPoint { get; }
    bool HasCastPoint02 { get; }
}
