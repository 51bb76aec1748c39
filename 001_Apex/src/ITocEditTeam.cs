/// <summary>
/// Team editing contract for this mode, adding an energy count to base info.
/// </summary>
public interface ITocEditTeam : IBattleEditTeamBasicInfoProvider
{
    int EnergyCount { get; }
}
