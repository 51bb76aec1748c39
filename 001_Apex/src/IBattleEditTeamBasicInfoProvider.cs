/*
 * Team-edit contract shared by battle screens: hero lists split into guardians, reserves by unit
 * type and the selection, with heroes selected by string id.
 */
using System;
using System.Collections.Generic;
using net.velmevel.proto;

public interface IBattleEditTeamBasicInfoProvider
{
    event Action onHeroListUpdate;
    /// <summary>
    /// String and Boolean are the System names for string and bool.
    /// </summary>
    event Action<String, Boolean> onHeroSelectedChanged;

    // Hero list stuff
    int Power { get; }

    IList<UIBattlePlayerHeroInfo> GetGuardianHeros();

    IList<UIBattlePlayerHeroInfo> GetReserveHeros(UnitType type);

    IList<UIBattlePlayerHeroInfo> GetSelectedHeros();

    UIBattlePveHeroInfo GetHeroTips(string heroId);

    // General routines
    bool TurnBack();

    bool HeroSelected(string id);

    bool TurnForward();

    string titleValue { get; }
}
