/// <summary>
/// Fortune teller screen contract: timers, free play, gem balance, loot list and draw result.
/// </summary>
public interface IFortuneTellerInfoProvider
{
    event System.Action<int> OnResult;
    int refreshRemainTime { get; }
    bool isFreePlay { get; }
    int gemCurrency { get; }
    bool PlayLoot();
    UIGameThingInfo GetReward();
    System.Collections.Generic.IList<UIFortuneTellerLootItemInfo> GetLootList();
}
