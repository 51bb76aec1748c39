/*
 * Screen names of the crusader mode's battle setup and team editing. The edit-team screen that
 * takes a CrusaderEditTeamSnapshot is "BattleTocEditTeam" (ContextUI). Which screens the two
 * "back" names stand for is not found in the code, so they are the constants' own names.
 */
public class Constants
{
    public const string SwitchScreenToCrusaderScreen = "BattleTocEditTeam";
    public const string PrevScreetnName = "PrevScreetnName";
    public const string SwitchScreenToTocEditTeamScreen = "SwitchScreenToTocEditTeamScreen";
}
