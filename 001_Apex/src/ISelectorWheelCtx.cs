/*
 * Wheel callbacks: creates item objects, updates one per index, reports the selection, resets.
 */
using UnityEngine;

public interface ISelectorWheelCtx
{
    GameObject CreateWheelItem();
    void OnWheelUpdate(Transform item, int index);
    void OnWheelSelect(Transform item);
    void Reset();
}
