/*
 * Describes one shop package whose plain fields are the local values, and which switches to
 * store-backed price, title and description once Update attaches a store Product. A package priced
 * in GameThing.GameCashCurrency counts as valid only after a Product is attached, while other
 * currencies are valid at once. The static DisplayStoreLoc switch is shared by every package and
 * decides whether store text replaces the localized name and description.
 */
using System.Collections.Generic;
using static OIap;
using net.velmevel.proto;
using UnityEngine;

public class ResPremiumPackage
{
    public string packageId;
    public string icon;
    public string category;
    public string dialogName;
    public int displayOrder;

    public string name;
    public string qty;
    public string desc;

    public GameThing currency;
    public int price;
    public string promotion;

    public ShopStockType stockType;
    public int stock;
    public int refreshTime;
    public GameDate timeUnit;

    public string appleProductId;
    public string googleProductId;

    public List<GameThingInfo> things;

    // ----------------------------------------
    // Store
    // ----------------------------------------
    Product m_storeProduct;
    string m_store;

    /// <summary>
    /// Static, so one setting applies to every package instance at once.
    /// </summary>
    static bool s_storeLoc = false;

    // ----------------------------------------
    // Methods
    // ----------------------------------------
    public bool IsValid
    {
        get
        {
            // A cash-priced package with no attached Product reports false, while any other
            // currency reports true whether or not store data exists.
            if (currency == GameThing.GameCashCurrency)
            {
                return m_storeProduct != null;
            }
            return true;
        }
    }

    public Product Product
    {
        get { return m_storeProduct; }
    }

    public string FormattedPrice
    {
        get
        {
            // Falls back to a fixed placeholder when no Product is attached or the store supplied
            // an empty price string.
            if (m_storeProduct != null && !string.IsNullOrEmpty(m_storeProduct.formattedPrice))
            {
                return m_storeProduct.formattedPrice;
            }
            return "---";
        }
    }

    public string LocalizedName
    {
        get
        {
            // The store title is used only when DisplayStoreLoc was set true and the store
            // supplied a non-empty title; otherwise name is looked up as a localization key.
            if (s_storeLoc && m_storeProduct != null && !string.IsNullOrEmpty(m_storeProduct.title))
            {
                return m_storeProduct.title;
            }
            return UIUtility.GetLocal(name);
        }
    }

    public string LocalizedQTY
    {
        get
        {
            // An empty or null qty yields an empty string instead of a localization lookup.
            if (!string.IsNullOrEmpty(qty))
            {
                return UIUtility.GetLocal(qty);
            }
            return string.Empty;
        }
    }

    public string LocalizedDesc
    {
        get
        {
            if (s_storeLoc && m_storeProduct != null && !string.IsNullOrEmpty(m_storeProduct.description))
            {
                return m_storeProduct.description;
            }
            return UIUtility.GetLocal(desc);
        }
    }

    public string Store
    {
        get { return m_store; }
    }

    public void Update(Product product, string store)
    {
        // A null product leaves any previously attached Product, store and price unchanged.
        if (product == null)
        {
            return;
        }

        m_storeProduct = product;
        m_store = store;

        // Overwrites the configured price with the store's price, so later reads of price return
        // the store value.
        price = product.price;
    }

    public static bool DisplayStoreLoc
    {
        set { s_storeLoc = value; }
    }

    public override string ToString()
    {
        if (m_storeProduct == null)
        {
            return string.Format("{0}| No Store Data", packageId);
        }
        return string.Format("{0}| {1}({2})", packageId, m_storeProduct.id, m_store);
    }
}
