/*
 * Tab names of the game setting sheets (GSettingSheetName). Not found in the code, so each is the
 * member's own name.
 */
public class GSettingTabName
{
    public const string CameraBattle = "CameraBattle";
    public const string CameraDeploy = "CameraDeploy";
    public const string Setting = "Setting";
}
