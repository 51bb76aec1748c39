/*
 * Identifies each client context node by a fixed integer, from None at 0 through DailyLogin at 30.
 * The values are contiguous, so appending new members at the end keeps every existing number
 * unchanged.
 */
using UnityEngine;

public enum ContextNodeType
{
    /// <summary>
    /// None is 0, so an unset field of this type reads as None.
    /// </summary>
    None = 0,
    ThreadHeader = 1,
    Manor = 2,
    HeroTemple = 3,
    HeroTempleSelect = 4,
    AllianceMain = 5,
    AllianceJoin = 6,
    ItemManage = 7,
    PvpSetup = 8,
    PvpHistory = 9,
    PvpEditTeam = 10,
    PvpDefTeam = 11,
    DefendTestEditTeam = 12,
    DefendDeploy = 13,
    Campaign = 14,
    CampaignRegion = 15,
    CampaignNode = 16,
    CampaignEditTeam = 17,
    Crusader = 18,
    RolList = 19,
    RolSetup = 20,
    RolEditTeam = 21,
    Battle = 22,
    Emporium = 23,
    Store = 24,
    Quest = 25,
    Mail = 26,
    ChestRoom = 27,
    PlayerCenter = 28,
    AllianceRaidsMap = 29,
    DailyLogin = 30,
}
