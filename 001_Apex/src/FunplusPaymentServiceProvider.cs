/*
 * Connects the FunplusPayment SDK to the game's store flow. Init stores the caller's four
 * callbacks, creates a persistent GameObject that carries the FunplusPayment component, registers
 * this instance as its delegate and starts the helper. Results come back through the four On…
 * methods. Each one times the request for service monitoring and forwards its outcome to the
 * matching stored callback, and successful initialization also converts the products to
 * OIap.Product. The cached products gate CanMakePurchases, and Buy starts a purchase whose result
 * arrives in OnPurchaseSuccess or OnPurchaseError.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Funplus;
using static OIap;

/// <summary>
/// FunplusPayment service provider.
/// </summary>
public class FunplusPaymentServiceProvider : FunplusPayment.IDelegate, ServiceProvider
{
    #region Constants
    /// <summary>
    /// Name of the GameObject that hosts the FunplusPayment component; Init both searches for it
    /// and passes it to SetGameObjectAndDelegate, so the two uses must match.
    /// </summary>
    private const string PAYMENT_OBJ_NAME = "FunplusPayment";
    #endregion // Constants

    #region Public methods
    public void Init(InitializeSuccessDelegate onInitializeSuccess,
                     InitializeErrorDelegate onInitializeError,
                     PurchaseSuccessDelegate onPurchaseSuccess,
                     PurchaseErrorDelegate onPurchaseError)
    {
        Debug.Log("Init FunplusPaymentServiceProvider begin");

        // The callbacks are replaced on every call, including repeat calls, so a helper result
        // already in flight goes to the newest caller.
        m_onInitializeSuccess = onInitializeSuccess;
        m_onInitializeError = onInitializeError;
        m_onPurchaseSuccess = onPurchaseSuccess;
        m_onPurchaseError = onPurchaseError;

        // A repeat call with products already cached answers at once from m_products without
        // touching the SDK; otherwise it restarts the helper and waits for OnInitializeSuccess or
        // OnInitializeError.
        if (m_initialized)
        {
            // Sometimes the login process will call this Init() more than once because of UI issues
            // So I check the m_initialized flag here.
            if (CanMakePurchases)
            {
                if (m_onInitializeSuccess != null)
                {
                    m_onInitializeSuccess(m_products, false);
                }
            }
            else
            {
                // Restarting the helper also restarts the timer that the initialize callbacks
                // report.
                m_initBeginTime = DebugUtility.Now;
                FunplusPayment.Instance.StartHelper();
            }

            return;
        }

        // An existing host found by name is removed immediately, rather than at the end of the
        // frame, before the new one is created.
        GameObject paymentObj = GameObject.Find(PAYMENT_OBJ_NAME);
        if (paymentObj != null)
        {
            GameObject.DestroyImmediate(paymentObj);
            paymentObj = null;
        }

        var pfObj = new GameObject(PAYMENT_OBJ_NAME);
        GameObject.DontDestroyOnLoad(pfObj);
        pfObj.AddComponent<FunplusPayment>();
        if (OFunplus.TargetObject != null)
        {
            pfObj.transform.parent = OFunplus.TargetObject.transform;
        }

        // This instance is registered as the SDK delegate before StartHelper runs, so the helper's
        // result reaches the On… methods below.
        FunplusPayment.Instance.SetGameObjectAndDelegate(PAYMENT_OBJ_NAME, this);

        m_initBeginTime = DebugUtility.Now;
        FunplusPayment.Instance.StartHelper();

        // Set only once a full first setup has finished; every later Init takes the short path
        // above.
        m_initialized = true;
    }

    public void Buy(string product, string throughCargo)
    {
        // Start time read by the purchase callbacks; a new Buy made before the previous one
        // answers overwrites it.
        m_purchaseBeginTime = DebugUtility.Now;
        FunplusPayment.Instance.Buy(product, throughCargo);
    }

    /// <summary>
    /// m_products stays null until OnInitializeSuccess receives a non-empty list, so this is false
    /// until then.
    /// </summary>
    public bool CanMakePurchases
    {
        get
        {
            // FunplusPayment.CanMakePurchases() is already exist.
            // But the result will remain "false" in Unity editor.
            // So I add more conditions here:
            // 1. Get products info successfully (m_products != null)
            return FunplusPayment.Instance.CanMakePurchases() && m_products != null;
        }
    }

    #endregion // Public methods

    #region IFPDelegate methods

    public void OnInitializeSuccess(List<FunplusProduct> products)
    {
        // A positive start time means an initialize is being timed; resetting it to 0 keeps a
        // second callback for the same start from sending another monitoring record.
        if (m_initBeginTime > 0)
        {
            // Trace SDK service success
            // IAP_INITIALIZE Success
            OFunplus.TraceServiceMonitoring("IAP_INITIALIZE", "200", (DebugUtility.Now - m_initBeginTime), 0, 0);
            m_initBeginTime = 0f;
        }

        // A null or empty list is reported as error 9999 with a localized message, and m_products
        // keeps its previous value.
        if (products == null || products.Count == 0)
        {
            Debug.LogWarning("Failed to parse FunplusPayment productsInfo or no products found!");
            if (m_onInitializeError != null)
            {
                // We change the error code here so that we can use customized localized messages.
                m_onInitializeError(new OError(9999, "Failed to get products info", UIUtility.GetLocal("PREMIUM/GET_PRODUCTS_FAILED")));
            }

            return;
        }

        List<OIap.Product> products_new = new List<OIap.Product>();
        foreach (var product in products)
        {
            // Null entries are logged and skipped; the rest are converted, kept, and pushed into
            // the matching Google premium package when PremiumShopMgr has one for that id.
            if (product == null)
            {
                Debug.LogError("FunplusPayment product is null!");
                continue;
            }

            Debug.Log(String.Format("FunplusProduct: \"{0}\" \"{1}\" \"{2}\" {3} {4}",
                        product.GetProductId(),
                        product.GetTitle(),
                        product.GetDescription(),
                        product.GetPrice(),
                        product.GetPriceCurrencyCode()));

            OIap.Product p = ToIapProduct(product);
            if (p == null)
            {
                continue;
            }

            products_new.Add(p);
            var store = "google";
            /// PremiumShop will update last active locale.
            ResPremiumPackage package = null;
            package = PremiumShopMgr.Instance.GetPremiumPackageGoogle(p.id);
            if (package != null)
            {
                package.Update(p, store);
            }
        }
        Debug.Log("Init FunplusPaymentServiceProvider done.");

        // The cache is replaced only after the whole list is converted, and repeat Init calls hand
        // it back.
        m_products = products_new;

        if (m_onInitializeSuccess != null)
        {
            m_onInitializeSuccess(products_new, false);
        }
    }

    public void OnInitializeError(FunplusError error)
    {
        if (m_initBeginTime > 0)
        {
            // Trace SDK service error
            // IAP_INITIALIZE Error
            OFunplus.TraceServiceMonitoring("IAP_INITIALIZE", "400", (DebugUtility.Now - m_initBeginTime), 0, 0);
            m_initBeginTime = 0f;
        }

        if (m_onInitializeError != null)
        {
            m_onInitializeError(new OError(error));
        }
    }

    /// <summary>
    /// Purchase callbacks follow the initialize ones: the purchase timer is traced as 200 or 400
    /// and reset, then the result goes to the stored callback.
    /// </summary>
    public void OnPurchaseSuccess(string productId, string throughCargo)
    {
        if (m_purchaseBeginTime > 0)
        {
            // Trace SDK service success
            // IAP_PURCHASE Success
            OFunplus.TraceServiceMonitoring("IAP_PURCHASE", "200", (DebugUtility.Now - m_purchaseBeginTime), 0, 0);
            m_purchaseBeginTime = 0f;
        }

        if (m_onPurchaseSuccess != null)
        {
            m_onPurchaseSuccess(productId);
        }
    }
    
    public void OnPurchaseError(FunplusError error)
    {
        if (m_purchaseBeginTime > 0)
        {
            // Trace SDK service error
            // IAP_PURCHASE Error
            OFunplus.TraceServiceMonitoring("IAP_PURCHASE", "400", (DebugUtility.Now - m_purchaseBeginTime), 0, 0);
            m_purchaseBeginTime = 0f;
        }

        if (m_onPurchaseError != null)
        {
            m_onPurchaseError(new OError(error));
        }
    }
    #endregion // IFPDelegate methods

    #region Utility methods
    /// <summary>
    /// p must not be null. Prices are divided by 10000 and the fraction is dropped, so a GetPrice()
    /// of 1,999,999 becomes 199.
    /// </summary>
    public static OIap.Product ToIapProduct(FunplusProduct p)
    {
        return new OIap.Product()
        {
            id = p.GetProductId(),
            title = p.GetTitle(),
            description = p.GetDescription(),
            // Price is int in Vegas.
            // But IAP price is $133,850,000, GetPrice() returns 1338500000000
            price = (int)(p.GetPrice() / 10000),
            formattedPrice = p.GetFormattedPrice(),
            currencyCode = p.GetPriceCurrencyCode()
        };
    }
    #endregion // Utility methods

    #region Internal variables
    private InitializeSuccessDelegate m_onInitializeSuccess;
    private InitializeErrorDelegate m_onInitializeError;
    private PurchaseSuccessDelegate m_onPurchaseSuccess;
    private PurchaseErrorDelegate m_onPurchaseError;
    private bool m_initialized = false;
    private List<Product> m_products;
    /// <summary>
    /// Start times come from DebugUtility.Now; 0 means nothing is being timed.
    /// </summary>
    private float m_initBeginTime = 0f;
    private float m_purchaseBeginTime = 0f;
    #endregion // Internal variables
}
