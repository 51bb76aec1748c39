/// <summary>
/// Whether an alliance can be joined, is full, or level-limited.
/// </summary>
public enum UIAllianceJoinStatus
{
    Enable,
    Full,
    LevelLimit
}
