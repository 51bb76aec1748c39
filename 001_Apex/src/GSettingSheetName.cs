/*
 * Names of the game setting sheets that CameraInfo and CameraSettings load. The sheets are not in
 * the repo and their names are not found in the code, so each is the member's own name.
 */
public class GSettingSheetName
{
    public const string CameraBattle = "CameraBattle";
    public const string CameraDeploy = "CameraDeploy";
    public const string Setting = "Setting";
}
