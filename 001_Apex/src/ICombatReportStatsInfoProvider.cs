/// <summary>
/// Report stats with pvp-history and revenge flags and replay, revenge and share handlers.
/// </summary>
public interface ICombatReportStatsInfoProvider
{
    UICombatReportStats GetReportStats();
    bool isPvpHistory { get; }
    bool revengeable { get; }

    void HandleReplay();
    void HandleRevenge();
    void HandleShare();
}
