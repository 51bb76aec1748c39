/*
 * Plain data holders filled and read by UI code: rune slot details, a generic game-thing entry
 * (item, resource or unit, with id, icon, count and optional rune info), and two subtypes that add
 * a text field or a notice flag.
 */
using UnityEngine;

public class UIRuneInfo
{
    public int slotIndex;
    public int starRating;
    public int color;
}

public class UIGameThingInfo
{
    public string id;
    public string icon;
    public int count;
    public string name;
    public string context = string.Empty;
    public bool isFragment;
    public int colorRank;
    public UIItemType itemType;
    public net.velmevel.proto.ResourceType resourceType;
    public net.velmevel.proto.UnitType unitType;
    public UIRuneItemInfo runeInfo;
}

public class UIPackageItemInfo : UIGameThingInfo
{
    public string overTimeStr;
}

public class UICombatReward : UIGameThingInfo
{
    public bool notice;
}
