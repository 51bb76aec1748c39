/*
 * Data for showing a PVP team: player details, a guild short name that defaults to empty, and a
 * hero list. The report subtype adds a rating change and a reward list.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIPVPTeamBaseInfo
{
    public string playerIcon; 
    public string name;
    public int level;
    public int power;
    public int rating;
    public string guildShortName = string.Empty;
    public IList<UIBattlePlayerHeroInfo> heroes;
}

public class UIPVPReportTeamInfo : UIPVPTeamBaseInfo
{
    public int addRating;
    public IList<UIGameThingInfo> rewards;
}
