/*
 * Contract for runes: the rune catalogue by set string, a rune menu, the player's own runes
 * grouped or filtered by slot, and single runes by id. Equip and remove take a slot number plus a
 * rune id, while sell and upgrade take only the id. Each action returns a bool, and
 * onUpdateRuneItems signals that the lists changed.
 */
using System;
using System.Collections.Generic;

public interface IRuneInfoProvider
{
    event Action onUpdateRuneItems;
    ICollection<UIRuneItemInfo> GetRuneItems(string setStr);
    ICollection<UIRuneSetInfo> GetRuneMenu();
    /// <summary>
    /// Counts runes for one int slot, matching GetRuneItemsBySlot.
    /// </summary>
    int GetRuneCountBySlot(int slot);
    int gold { get; }
    ICollection<UIRuneItemInfo> GetOwnRuneItems();
    ICollection<UIRuneItemInfo> GetRuneItemsBySlot(int slot);
    ICollection<UIRuneItemInfo> GetRuneItemsSortBySlot();
    /// <summary>
    /// GetRuneItem searches the catalogue, GetOwnRuneItem the player's own runes.
    /// </summary>
    UIRuneItemInfo GetRuneItem(string id);
    UIRuneItemInfo GetOwnRuneItem(string id);

    IList<UIRuneStatsInfo> GetCurrentSets();
    bool EquipRune(int slot, string id);
    bool RemoveRune(int slot, string id);
    bool SellRune(string id);
    bool UpgradeRune(string id);
}
