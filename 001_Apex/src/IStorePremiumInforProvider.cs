/*
 * Contract for the premium store: items per shop type string, buying, detail view and navigating
 * back. UpdateItem reports a changed item and PremiumDataReady carries a bool when store data is
 * ready.
 */
using System;

public interface IStorePremiumInforProvider
{
    event Action<UIStoreItemPremiumInfo> UpdateItem;
    event Action<bool> PremiumDataReady;

    bool TurnBack();
    string shopTypeStr { get; }
    System.Collections.Generic.IList<UIStoreItemPremiumInfo> GetStorePremiumItems(string shopType);
    void BuyItem(string itemId);
    bool ShowDetail(string itemId);
}
