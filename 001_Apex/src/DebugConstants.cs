/*
 * Strings that the code hides (an object name, log texts and two configuration keys of the flank
 * bonus), each named by its use. They are not in the repo and none is restored here: each is a
 * blank placeholder, an empty string.
 */
public static class DebugConstants
{
    public static readonly string CjDebugHelperName = string.Empty;
    public static readonly string PhaseLogPrefix = string.Empty;
    public static readonly string PhaseLogLabelSeparator = string.Empty;
    public static readonly string PhaseLogTimeSeparator = string.Empty;
    public static readonly string PhaseLogTimeSuffix = string.Empty;
    public static readonly string PreemptiveStrikeBonusKey = string.Empty;
    public static readonly string FlankBonusKey = string.Empty;
    public static readonly string BasicAttackHealError = string.Empty;
    public static readonly string MissingColliderError = string.Empty;
}
