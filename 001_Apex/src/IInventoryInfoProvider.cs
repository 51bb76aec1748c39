/*
 * Contract for inventory screens: listing items by tag, item detail, and selling, using, equipping
 * or crafting an item, each reporting success as a bool. It raises an event when an item changes
 * and also hands out the rune provider.
 */
using System;
using System.Collections.Generic;
using net.velmevel.proto;

public interface IInventoryInfoProvider : IDisableObfuscation
{
    /// <summary>
    /// The event passes a single string for the item that changed.
    /// </summary>
    event Action<string> onInventoryItemChanged;
    ICollection<UIInventoryItemInfo> GetInventoryItems(string tag);
    UIInventoryItemDetail GetInventoryItemDetail(string id);
    bool SellInventoryItem(string id, int count);
    bool UseInventoryItem(string id, string target);
    /// <summary>
    /// Equipping names both a target and an int slotIndex on that target.
    /// </summary>
    bool EquipInventoryItem(string id, string target, int slotIndex);
    bool CraftInventoryItem(string id);

    bool IsPromotionLocked { get; }
    IRuneInfoProvider runeInfoProvider { get; }
}
