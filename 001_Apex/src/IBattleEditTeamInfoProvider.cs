/// <summary>
/// Marks the edit-team model of a battle that costs troops: the PvE edit-team screen takes only
/// a passby that carries it.
/// </summary>
public interface IBattleEditTeamInfoProvider
{
}
