/// <summary>
/// PvP report adds owner and opponent team summaries to the base report.
/// </summary>
public interface ICombatReportPVPInfo : ICombatReportInfo
{
    UIPVPReportTeamInfo GetOwner();
    UIPVPReportTeamInfo GetOpponent();
}
