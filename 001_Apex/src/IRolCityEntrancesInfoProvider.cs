/*
 * Lists entrances and plays one chosen by a string, with data-ready event.
 */
using System.Collections.Generic;
using System;

public interface IRolCityEntrancesInfoProvider
{
    event Action OnRolDataReady;
    void Play(string rolInfo);
    void TurnBack();
    IList<UIRolListItemInfo> GetRolList();
}
