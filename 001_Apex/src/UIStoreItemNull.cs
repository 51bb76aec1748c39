/*
 * Store row that only stores the info for Info and Refresh and draws nothing.
 */
using UnityEngine;

public class UIStoreItemNull : UIStoreItem
{
    public override void SetInfo(UIStoreItemInfo info, CurrencyType currencyType)
    {
        m_info = info;
    }
}
