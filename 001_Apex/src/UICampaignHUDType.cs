/// <summary>
/// Campaign HUD element types; numbering starts at World_Name = 0, so Empty is 9.
/// </summary>
public enum UICampaignHUDType
{
    World_Name = 0,
    World_Lock,
    Region_Base,
    Region_Banner,
    Region_Boss,
    Region_Stars,
    Region_Name,
    Region_Raid,
    Region_Reward,

    Empty,
}
