/*
 * Store row that shows a name, a currency icon with price and a sold-out marker. SetInfo stores
 * the info and currency so that Refresh can redraw the same item. The price label switches to
 * priceColorUnaffordable when CheckForPrice finds the local player's balance short. Subclasses
 * override SetInfo to draw more or less.
 */
using UnityEngine;
using net.velmevel.proto;

public class UIStoreItem : MonoBehaviour
{
    public UILabel labelName;
    public Transform iconPrice;
    public UILabel labelPrice;
    public Transform soldOutRoot;

    public Color priceColorUnaffordable = Color.red;

	/// <summary>
	/// Captured in Awake from the label's own colour, so affordable prices return to the prefab's
	/// tint.
	/// </summary>
	protected Color m_priceColorNormal = Color.white;
	
    protected UIStoreItemInfo m_info;
    protected CurrencyType m_currencyType;

    public UIStoreItemInfo Info
    {
        get
        {
            return m_info;
        }
    }

    protected virtual void Awake()
    {
	if (labelPrice != null) {
		m_priceColorNormal = labelPrice.color;
	}
    }

    public void Refresh()
    {
        // Redraws with the last stored info and currency, picking up any change in the player's
        // balance.
        SetInfo(m_info, m_currencyType);
    }

    public virtual void SetInfo(UIStoreItemInfo info, CurrencyType currencyType)
    {
        m_info = info;
        m_currencyType = currencyType;

        bool checkForPrice = CheckForPrice(currencyType, info.price);
        
        // Name
        if (labelName != null) {

            // Rune entries use the rune name format with level and slot, coloured by the rune's
            // frame colour; other entries use their localized name in white.
            if (info.itemType == UIItemType.Rune) {
                UIRuneItemInfo item = info.runeInfo;
                var level = string.Format("Lv.{0}", item.level);

                string localizedText = UIUtility.GetLocal(item.name, false);

                labelName.text = string.Format(UIUtility.GetLocal("RUNE/RUNE_NAME_WITH_LEVEL", false), level, localizedText, item.slotIndex);
                labelName.color = item.frameColor;
            }
            else {
                labelName.text = UIUtility.GetLocal(info.name, false);
                labelName.color = Color.white;
            }
        }

        // Price
        if (iconPrice != null) {
            UIUtility.SetImage(iconPrice, UIUtility.GetCurrencyIcon(currencyType));
        }
        if (labelPrice != null) {
            labelPrice.color = checkForPrice ? (Color)m_priceColorNormal : priceColorUnaffordable;
            labelPrice.text = UIUtility.NumFormat(info.price);
        }

        // InStock
        if (soldOutRoot != null) {
            // Sold out when inStock is zero or negative.
            NGUITools.SetActive(soldOutRoot.gameObject, info.inStock <= 0);
        }
    }

    public static bool CheckForPrice(CurrencyType currency, int price)
    {
        // Gems come from the player's gemCurrency field and other currencies from GetResource; any
        // currency not listed counts as affordable.
        Player player = PlayerMgr.Instance.GetLocalPlayer();
        int amount = 0;
        switch (currency) {
            case CurrencyType.GoldCurrency:
                amount = player.GetResource(net.velmevel.proto.ResourceType.ResGoldCurrency);
                break;
            case CurrencyType.GemCurrency:
                amount = player.gemCurrency;
                break;
            case CurrencyType.PvpCurrency:
                amount = player.GetResource(net.velmevel.proto.ResourceType.ResPvpCurrency);
                break;
            case CurrencyType.TocCurrency:
                amount = player.GetResource(net.velmevel.proto.ResourceType.ResTocCurrency);
                break;
            case CurrencyType.AllianceCurrency:
                amount = player.GetResource(net.velmevel.proto.ResourceType.ResAllianceCurrency);
                break;
            default:
                return true;
        }

        // Equal amounts are affordable: 500 gold against a price of 500 returns true.
        return amount >= price;
    }
}
