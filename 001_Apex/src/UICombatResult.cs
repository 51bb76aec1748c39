/// <summary>
/// Combat outcome; Unknown is 0, the default before any result is set.
/// </summary>
public enum UICombatResult
{
    Unknown,
    Victory,
    Defeat,
    Retreat
}
