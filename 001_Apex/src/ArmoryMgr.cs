/*
 * Loads the armory spreadsheet once into two static tables that every ArmoryMgr shares. The first
 * maps each item ID to an array of rows indexed by rating. The second maps each unit type to a
 * table from UI slot index to item ID. Instance methods read and change the per-player data passed
 * to InitInst: its list of owned items and its equipped table, indexed first by unit type and then
 * by equip type. The Handle methods apply incoming changes to that data, and NotifyArmoryRatingUp
 * adds newly unlocked items.
 */
using System.Collections.Generic;
using net.velmevel.proto;
using j;

public class ArmoryMgr
{
    /// <summary>
    /// Null until InitInst. GetUnityEquipItemID and the Handle methods return early while it is
    /// null. GetArmoryItem, IsEquiped and NotifyArmoryRatingUp use it directly, so InitInst must be
    /// called before them.
    /// </summary>
    MemArmoryMgr inst = null;

    //static
    static Dictionary<string, ResArmoryItemInfo[]> _staticInfos = new Dictionary<string, ResArmoryItemInfo[]>(); //ItemId => [LV1 ItemInfo][LV2] => LV5
    /// <summary>
    /// Every row writes its itemID at its own uiIndex, so when several rows share a unit type and
    /// UI index, the last row read wins.
    /// </summary>
    static public Dictionary<UnitType, Dictionary<int, string>> s_uiItemID = new Dictionary<UnitType, Dictionary<int, string>>();

    public void ClearInst() { inst = null; }

    public void InitInst(MemArmoryMgr inst) { this.inst = inst; }

    static bool s_staticLoaded = false;
    /// <summary>
    /// The flag makes loading happen once per process; the tables are static and shared by all
    /// instances.
    /// </summary>
    public static void Init()
    {
        if (!s_staticLoaded)
            LoadStatic();
    }

    static private void LoadStatic()
    {
        Spreadsheet sheet = new Spreadsheet(StringTable.ArmoryList);
        // Rows from every tab go into the same tables, so tabs are not kept apart.
        foreach (string tab in sheet.Categories)
        {
            int rowCount = sheet.GetNumRows(tab);
            for (int row = 0; row < rowCount; row++)
            {
                ResArmoryItemInfo info = new ResArmoryItemInfo();
                info.LoadFrom(sheet, tab, row);
                ResArmoryItemInfo[] infos;
                // A later row with the same item ID and rating replaces the earlier one in its
                // slot.
                if (_staticInfos.TryGetValue(info.itemID, out infos))
                {
                    //Had Star Info.
                    infos[info.rating] = info;
                }
                else
                {
                    infos = new ResArmoryItemInfo[6];
                    infos[info.rating] = info;
                    _staticInfos[info.itemID] = infos;
                }

                Dictionary<int, string> itemIDS;
                if (s_uiItemID.TryGetValue(info.unitType, out itemIDS))
                {
                    itemIDS[info.uiIndex] = info.itemID;
                }
                else
                {
                    itemIDS = new Dictionary<int, string>();
                    itemIDS[info.uiIndex] = info.itemID;
                    s_uiItemID[info.unitType] = itemIDS;
                }
            }
        }

        s_staticLoaded = true;
    }

    /// <summary>
    /// Only levels 1..5 are looked up. For example, GetStatic("x", 3) returns the row with Rating
    /// 3, or null if no such row exists or the item is unknown.
    /// </summary>
    static public ResArmoryItemInfo GetStatic(string itemID, int level)
    {
        if (level <= 0 || level > 5)
            return null;
        ResArmoryItemInfo[] lvDatas;
        if (_staticInfos.TryGetValue( itemID, out lvDatas ))
        {
            return lvDatas[level];
        }
        return null;
    }

    /// <summary>
    /// Throws KeyNotFoundException when no sheet row uses this unit type. Only UNIT_NONE is guarded.
    /// </summary>
    static public Dictionary<int, string> GetUIItemIDs(UnitType type)
    {
        if (type == UnitType.UNIT_NONE)
            return null;
        return s_uiItemID[type];
    }

	public string GetUnityEquipItemID(UnitType unitType, UnitEquipType equipType)
    {
        if (inst == null)
            return null;
        // Both enums are cast to array indexes, so the instance arrays must be long enough for
        // every value used.
        return inst.armoryEquipped[(int)unitType].armoryItemID[(int)equipType];
    }

    public MenArmoryItem GetArmoryItem(string itemID)
    {
        // Linear search that returns the first owned entry with this ID, or null when the player
        // does not own the item.
        return inst.armoryItems.Find( x => x.itemID == itemID );
    }

	/// <summary>
	/// Here "locked" means not owned: the result is true exactly when no owned entry exists.
	/// </summary>
	public bool IsItemLock(string itemID)
    {
        MenArmoryItem item = GetArmoryItem(itemID);
        if (item == null)
            return true;
        return false;
    }

    /// <summary>
    /// Checks run in this order: owned, rating below 5, next-rating row configured, enough tablets
    /// held. For example, an item at rating 2 whose rating-3 row costs 10 tablets, with the player
    /// holding 7, gives ARMORY_EQUIP_UPGRADE_TABLETS_NOT_ENOUGH. A missing tablet item gives the
    /// same code.
    /// </summary>
    public ErrorCode IsUpgradeable(string itemID)
    {
        MenArmoryItem item = GetArmoryItem(itemID);
        if (item == null)
            return ErrorCode.NOT_ENOUGH_ITEM;
        if (item.rating >= 5)
            return ErrorCode.ARMORY_EQUIP_UPGRADE_REACH_MAX;
        ResArmoryItemInfo info = GetStatic(item.itemID, item.rating + 1);
        if (info == null)
            return ErrorCode.INCOMPLETE_CONFIG;
        PropertyItem prop = PlayerMgr.Instance.GetLocalPlayer().GetItem(ItemMgr.GetArmoryTabletsId());
        if (prop == null || prop.number < info.upgradeTablets)
            return ErrorCode.ARMORY_EQUIP_UPGRADE_TABLETS_NOT_ENOUGH;
        return ErrorCode.NONE;
    }
    
    /// <summary>
    /// Only each item's rating-1 row is inspected. The result lists items not yet owned whose
    /// armoryRating (the UnlockCost column) is at or below the given value. For example, an
    /// argument of 3 collects unowned items with unlock values 0 through 3.
    /// </summary>
    public void NextArmoryRatingUp(int armoryRating,out List<ResArmoryItemInfo> newItems)
    {
        newItems = new List<ResArmoryItemInfo>();
        foreach (var a in _staticInfos)
        {
            ResArmoryItemInfo item = a.Value[1];//the first 
            if (item == null)
                continue;
            MenArmoryItem instItem = GetArmoryItem(item.itemID);
            if(instItem == null)
            {
                if(item.armoryRating <= armoryRating)
                {
                    newItems.Add(item);
                }
            }
        }
    }

    public bool IsEquiped(string itemID)
    {
        if (!IsItemLock(itemID))
        {
            // The unit and equip slot come from the rating-1 row, and the item counts as equipped
            // when that slot holds its ID.
            ResArmoryItemInfo info = GetStatic(itemID, 1);
            return inst.armoryEquipped[(int)info.unitType].armoryItemID[(int)info.equipType] == itemID;
        }
        return false;
    }

    /// <summary>
    /// New entries take the rating-1 row's rating. Because owned items are skipped when candidates
    /// are collected, calling this again with the same value adds no duplicates.
    /// </summary>
    public void NotifyArmoryRatingUp(int armoryRating)
    {
        List<ResArmoryItemInfo> newItems;
        NextArmoryRatingUp(armoryRating,out newItems);
        for (int i = 0; i < newItems.Count; ++i)
        {
            MenArmoryItem item = new MenArmoryItem();
            item.itemID = newItems[i].itemID;
            item.rating = newItems[i].rating;
            inst.armoryItems.Add(item);
        }
    }

    public bool EquipItem(string itemID, bool isEquip)
    {
        return true;
    }

    public bool UpgradeItem(string itemID)
    {
        return true;
    }

    //handle the network message , just change the memollo data.
    public void HandleEquip(string itemID, bool isEquip)
    {
        if (inst == null)
            return;
        // The slot is found from the rating-1 row, so an item with no rating-1 row is ignored.
        // Unequipping writes an empty string, which GetUnityEquipItemID then returns.
        ResArmoryItemInfo info = GetStatic(itemID, 1);
        if(info == null)
            return;
        inst.armoryEquipped[(int)info.unitType].armoryItemID[(int)info.equipType] = isEquip ? itemID : string.Empty;
    }

    //handle the network message , just change the memollo data.
    public void HandleUpgradeItem(string itemID, int rating)
    {
        if (inst == null)
            return;
        MenArmoryItem item = GetArmoryItem(itemID);
        if (item == null)
            return;
        // The rating is stored as given, with no range check. If it exceeds 4, IsUpgradeable
        // reports the maximum, and GetStatic returns null for any rating above 5.
        item.rating = rating;
    }
}

//Static data from excel.
public class ResArmoryItemInfo  // configuration
{
    public string itemID;
    public int rating;
    public int uiIndex;
    public UnitType unitType;
    public UnitEquipType equipType;
    public int attack;
    public int speed;
    public int defense;
    public int upgradeTablets;
    public int armoryRating;
    public string name;
    public string icon;
    public string model;
    public string mount;

    /// <summary>
    /// Missing cells fall back to an empty string or 0. A row read with rating 0 lands in slot 0,
    /// which GetStatic never returns. upgradeTablets comes from UpgradeCost, and armoryRating comes
    /// from UnlockCost.
    /// </summary>
    public void LoadFrom(Spreadsheet sheet, string tab, int row)
    {
        itemID = sheet.GetValue(tab, "ItemID", row, string.Empty);
        rating = sheet.GetInt(tab, "Rating", row, 0);	// 星级
        uiIndex = sheet.GetInt(tab, "UIIndex", row, 0);
        unitType = GlobalConfig.ParseContainEnum<UnitType>(sheet.GetString(tab, "UnitType", row, string.Empty));
        equipType = GlobalConfig.ParseContainEnum<UnitEquipType>(sheet.GetString(tab, "EquipType", row, string.Empty));
        attack = sheet.GetInt(tab, "AttackIncrease", row, 0);
        speed = sheet.GetInt(tab, "SpeedIncrease", row, 0);
        defense = sheet.GetInt(tab, "DefenseIncrease", row, 0);
        upgradeTablets = sheet.GetInt(tab, "UpgradeCost", row, 0);
        armoryRating = sheet.GetInt(tab, "UnlockCost", row, 0);
        name = sheet.GetValue(tab, "Name", row, string.Empty);
        icon = sheet.GetValue(tab, "Icon", row, string.Empty);
        model = sheet.GetValue(tab, "Model", row, string.Empty);
        mount = sheet.GetValue(tab, "Mount", row, string.Empty);
    }
}
