/*
 * Screen names of the crusader mode's battle setup and team editing. The edit-team screen that
 * takes a CrusaderEditTeamSnapshot is "BattleTocEditTeam" (ContextUI). The pre-battle screen's
 * Back, once the camera has left the level's detail, returns to the map, "CrusaderMap"; the edit
 * team's back returns to the pre-battle screen, "UI_PreBattleScreen", which keeps its last
 * CrusaderBattleSetupSnapshot.
 */
public class Constants
{
    public const string TocEditTeamScreen = "BattleTocEditTeam";
    public const string PrevScreetnName = "CrusaderMap";
    public const string PreBattleScreen = "UI_PreBattleScreen";
}
