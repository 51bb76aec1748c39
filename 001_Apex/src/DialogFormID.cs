/*
 * Dialog names used by the network monitor. A dialog registers under its class name without the
 * GameDialog prefix (GameDialogCombatPause is "CombatPause"), so GameDialogConnecting, which takes
 * the UIConnectingInfo passed here, is "Connecting".
 */
public class DialogFormID
{
    public const string Connecting = "Connecting";
}
