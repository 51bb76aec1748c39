/*
 * Contract for the round screen of this mode: the chapter name, food and point balances, reset
 * cost and count, and the round list. Entering a round by int, redeeming, resetting and going back
 * each return a bool, and OnRoundItemUpdate signals the round list changed.
 */
using System;
using System.Collections.Generic;

public interface ITocInfoProvider
{
    event Action OnRoundItemUpdate;

    string chapterName { get; }
    int food { get; }
    int tocPoint { get; }
    int resetCost { get; }
    int resetTimes { get; }
    IList<UITocRoundItemInfo> GetRoundItems();
    bool Back();
    bool EnterRound(int round);
    bool Redeem();
    bool Reset();
}
