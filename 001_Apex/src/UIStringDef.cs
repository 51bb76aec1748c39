/*
 * UI names that GameCore compares against the open dialog. The troop school is the barrack, where
 * troops are trained; its dialog registers as "Barrack" (GameDialogBarrack.Awake).
 */
namespace App;

public class UIStringDef
{
    public const string TROOPSCHOOL_DIALOG = "Barrack";
}
