/// <summary>
/// Marks the edit-team model of a dungeon (realm of legends) battle.
/// </summary>
public interface IRolEditTeamInfo
{
}
