/// <summary>
/// Drop rates, out of 10000, that stand for a kind of reward rather than a campaign's own rate.
/// </summary>
public class DropRateMaker
{
    public enum DropRateType
    {
        /// <summary>A reward that is always given shows as the surest drop.</summary>
        eDropRateType_RewardConvertDisplayRate = 10000,
    }
}
