/*
 * Filter that decides, by bool, whether an inventory item or its Transform passes.
 */
using UnityEngine;


public interface IInventoryItemFilter
{
    bool Filter(UIInventoryItem item);
    bool Filter(Transform item);
}
