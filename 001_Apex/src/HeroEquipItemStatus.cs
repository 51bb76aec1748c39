/*
 * Seven hero equip item states, from None at 0 to End at 6.
 */
using UnityEngine;

public enum HeroEquipItemStatus
{
    None = 0,
    Equiped = 1,
    Available = 2,
    CantEquip = 3,
    Craft = 4,
    Miss = 5,
    End = 6,
}
