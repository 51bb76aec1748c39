/*
 * A single callback telling an ability presentation that camera control is done.
 */
using UnityEngine;

public interface IAbilityPresentationCallback
{
    void IAPC_OnCameraControlDone();
}
