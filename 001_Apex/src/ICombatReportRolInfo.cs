/*
 * Report for this mode adds stage and tier, progress against its maximum, icons, rewards, tries,
 * and tier and rune notifications.
 */
using net.velmevel.proto;
using System.Collections.Generic;

public interface ICombatReportRolInfo : ICombatReportInfo
{
    int stage { get; }
    int tier { get; }
    float progress { get; }
    float maxProgress { get; }
    int previousStage { get; }
    string availableIcon { get; }
    string clearedIcon { get; }
    IList<UIGameThingInfo> GetRewards();
    int triesLeft { get; }
    int triesCapacity { get; }

    void NotifyNewTier();
    bool NotifyUnlockRune();
    
    /// <summary>跳转到下一层</summary>
    void NextTier();
}
