/*
 * Hero item states start at 1, so a default value of 0 matches no member.
 */
using UnityEngine;

public enum HeroItemStatus
{
    Common = 1,
    Selected = 2,
    Invalid = 3,
    Empty = 4,
    Dead = 5,
}
