/// <summary>
/// Extends the base setup with PvE data: raid tickets, a chance value and its maximum, gating
/// flags, and RaidCampaign taking one bool.
/// </summary>
public interface IBattlePveInfoProvider : IBattleBaseSetupInfoProvider
{
    event System.Action OnRainComplete;

    int raidTicket { get; }

    /// <summary>返回Mana的当前值</summary>
    int chance { get; }

    /// <summary>返回的Mana最大值</summary>
    int maxchance { get; }

    /// <summary>是否需要Mana进入战斗</summary>
    bool NeedChance { get; }

    /// <summary>是否可以Raid</summary>
    bool CanRaid { get; }

    /// <summary>返回Mana是否可以购买</summary>
    bool CanAddResource { get; }

    /// <summary>进行Raid战斗</summary>
    bool RaidCampaign(bool canDialogManaFull);
}
