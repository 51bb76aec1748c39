/*
 * Names of the crusader chest reward effects (FXMgr.PlayFX) and of its UI sound
 * (SoundMgr.PlayUISound). The resources are not in the repo, so each name is the constant's own.
 */
public class R
{
    public const string TocReward_PW = "TocReward_PW";
    public const string TocReward_PS = "TocReward_PS";
    public const string TocReward_Sound = "TocReward_Sound";
}
