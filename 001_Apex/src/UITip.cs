/*
 * Localization keys of the alliance tips shown when the server pushes a membership change. The
 * keys are not found in the code or its data, so each is the constant's own name.
 */
public class UITip
{
    public const string BeExpelled = "BeExpelled";
    public const string BeAllianceDisband = "BeAllianceDisband";
    public const string BeenAcceptMSG = "BeenAcceptMSG";
}
