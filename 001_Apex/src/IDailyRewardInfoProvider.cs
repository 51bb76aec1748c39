/// <summary>
/// Contract for a daily reward screen: reward items, back navigation, reset countdown, last-claim
/// notice.
/// </summary>
public interface IDailyRewardInfoProvider
{
    System.Collections.Generic.IList<UIDailyRewardItemInfo> GetItems();
    bool TurnBack();
    int ResetLeftTime();
    void NotifyLastClaimed();
}
