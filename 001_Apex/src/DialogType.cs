/*
 * Dialog names used by the daily login. The rewards go out as a UIGameThingGainsSnapshot, the
 * passby of the dialog "GameThingGains" (PremiumShopMgr opens it the same way).
 */
public class DialogType
{
    public const string GainGameThing = "GameThingGains";
}
