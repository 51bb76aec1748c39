/*
 * Store row that draws the base name, price and stock, then passes the same info to a
 * UIItemGeneric for the item display.
 */
using UnityEngine;

public class UIStoreItemGeneric : UIStoreItem
{
    public UIItemGeneric generic;

    public override void SetInfo(UIStoreItemInfo info, CurrencyType currencyType)
    {
        base.SetInfo(info, currencyType);
        generic.SetInfo(info);
    }
}
