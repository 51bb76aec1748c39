/// <summary>
/// Daily reward claim state; None is 0, then Ready, then Claimed.
/// </summary>
public enum UIDailyClaimState
{
    None,
    Ready,
    Claimed
}
