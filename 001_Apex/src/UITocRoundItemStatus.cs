/// <summary>
/// Round status in order: Locked, then UnLocked, then Finished.
/// </summary>
public enum UITocRoundItemStatus
{
    Locked,
    UnLocked,
    Finished
}
