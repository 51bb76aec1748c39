/*
 * Contract behind the hero screens: the current hero, switching between heroes and list views,
 * summon, evolve, promote and ability upgrades, plus the player's gold and gems. Change
 * notifications arrive through events, several of which carry a Ui info object describing the
 * result. It extends ISnapshotState, so an implementer also exposes a set of state strings, and it
 * hands out the inventory and rune providers that the hero screens open.
 */
using System;
using System.Collections.Generic;

public interface IHeroInfoProvider : ISnapshotState
{
    event Action<UIHeroSummonedInfo> onHeroSummoned;
    event Action<int> onHeroPowerUpdate;
    event Action<UIHeroEvolvedInfo> onHeroEvolved;
    event Action<UIHeroPromotedInfo> onHeroPromoted;
    event Action<int> onHeroEquipChanged;
    event Action<UIHeroLevelUpInfo> onHeroLevelUp;
    event Action onHeroAbilityUpgraded;
    event Action onHeroExpChanged;
    event Action<string> onHeroFocus;

    UIHeroInfo CurrentHero { get; }
    /// <summary>
    /// Selects a hero by string id; switchScreen says whether the screen should change as well.
    /// </summary>
    bool SwitchToHero(string id, bool switchScreen);
    bool TurnBack();
    void SetHeroes(List<string> heroes);
    bool SwitchListView();
    int goldPoint { get; }
    int gemCurrency { get; }
    /// <summary>
    /// Available and maximum ability points are exposed as a pair of ints.
    /// </summary>
    int AvailableAbilityPoint { get; }
    int MaxAbilityPoint { get; }
    UIHeroSelectInfo GetHeroSelectInfo(string heroId);
    IList<UIHeroSelectInfo> GetAllHeroInfo();
    bool EvolveHero();
    bool PromoteHero();
    bool SummonHero();
    /// <summary>
    /// Ability upgrades and lookups are keyed by the ability's string id.
    /// </summary>
    bool UpgradeAbility(string id);
    UIHeroAbilityInfo GetAbilityInfo(string id);
    bool IsLockRune { get; }
    bool IsNoticeRune { get; }
    void OpenInventory();
    IInventoryInfoProvider InventoryInfoProvider { get; }
    IRuneInfoProvider RuneInfoProvider { get; }
    /// <summary>
    /// Readable and writable, so a caller can choose which tab to open next.
    /// </summary>
    int ForceToTab { get; set; }
}
