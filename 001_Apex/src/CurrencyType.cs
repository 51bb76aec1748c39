/*
 * Six currency kinds; RealMoney at 5 sits after the in-game currencies 0 to 4.
 */
using UnityEngine;

public enum CurrencyType
{
    GoldCurrency = 0,
    GemCurrency = 1,
    PvpCurrency = 2,
    TocCurrency = 3,
    AllianceCurrency = 4,
    RealMoney = 5,
}
