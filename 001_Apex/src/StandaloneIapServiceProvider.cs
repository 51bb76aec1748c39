/*
 * Simulates in-app purchases for standalone builds. Init turns the shop's real-money packages into
 * products and reports success with the development-mode flag set. Buy creates a helper
 * GameObject. After a delay, the helper reports success or an error back to the provider and then
 * destroys itself. While that helper is pending, CanMakePurchases is false.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

using OProduct = OIap.Product;
using net.velmevel.proto;


/// <summary>
/// Completes the purchase through Invoke on the method name "PurchaseCompleted", so that string
/// must match the method.
/// </summary>
public class StandaloneIapServiceHelper : MonoBehaviour,IDisableObfuscation
{
    private StandaloneIapServiceProvider m_service;
    private string m_product;
    private float m_duration;
    private bool m_success;

    public StandaloneIapServiceHelper()
    {
        
    }

    /// <summary>
    /// The fields are set before Unity calls Start, so Start already sees m_duration.
    /// </summary>
    static public StandaloneIapServiceHelper Create(StandaloneIapServiceProvider service, string product, float duration,bool success)
    {
        var go = new GameObject("StandaloneIapServiceHelper");

        var helper = go.AddComponent<StandaloneIapServiceHelper>();
        helper.m_service = service;
        helper.m_product = product;
        helper.m_success = success;
        helper.m_duration = duration;

        return helper;
    }

    private void Start()
    {
        Invoke("PurchaseCompleted", m_duration);
    }

    private void OnDestroy()
    {
        if(GameCore.IsQuiting)
            return;
    }

    private void PurchaseCompleted()
    {
        if(m_service != null)
        {
            if (m_success)
            {
                m_service.OnPurchaseSuccess(m_product);
            }
            else
            {
                // The failure path reports an OError with code 1.
                m_service.OnPurchaseError(new OError(1,"Not enough money!","[DEBUG] You don't have enough money to purchase this product!"));
            }
        }
        // The helper destroys its own GameObject after it reports the result.
        Destroy(gameObject);
    }
}

public class StandaloneIapServiceProvider : OIap.ServiceProvider
{
    private OIap.InitializeSuccessDelegate m_onInitializeSuccess;
    private OIap.InitializeErrorDelegate m_onInitializeError;
    private OIap.PurchaseSuccessDelegate m_onPurchaseSuccess;
    private OIap.PurchaseErrorDelegate m_onPurchaseError;
    private bool m_initialized = false;
    private bool m_isAllowPurchase = true;

    private StandaloneIapServiceHelper m_helper = null;

	/// <summary>
	/// When allowPurchase is false, Init still succeeds but offers an empty product list.
	/// </summary>
	public StandaloneIapServiceProvider(bool allowPurchase)
    {
        m_isAllowPurchase = allowPurchase;
	}
	
    // public members:

    public void Init(OIap.InitializeSuccessDelegate onInitializeSuccess, OIap.InitializeErrorDelegate onInitializeError, OIap.PurchaseSuccessDelegate onPurchaseSuccess, OIap.PurchaseErrorDelegate onPurchaseError)
    {
        // A second Init call is ignored, and the callbacks from the first call stay in place.
        if (m_initialized)
            return;

        Debug.Log("[A] StandaloneIapServiceProvider.Init");

        m_onInitializeSuccess = onInitializeSuccess;
        m_onInitializeError = onInitializeError;

        m_onPurchaseSuccess = onPurchaseSuccess;
        m_onPurchaseError = onPurchaseError;

		var list = new List<OIap.Product>();

        if (m_isAllowPurchase)
        {
            foreach(var package in PremiumShopMgr.Instance.GetPremiumPackages())
            {
                // Only packages priced in cash (real money) become products. Null entries are skipped.
                if(package == null || package.currency != GameThing.GameCashCurrency)
                    continue;
                var product = new OIap.Product();

                // The product id is "deploy_" plus the package id. The price is treated as
                // hundredths, so 499 shows as "4.99 USD".
                product.id = "deploy_" + package.packageId;
                product.title = UIUtility.GetLocal(package.name);
                product.description = UIUtility.GetLocal(package.desc);
                product.price = package.price;
                product.currencyCode = "USD";
                product.formattedPrice = string.Format("{0} USD", product.price / 100.0f);

                list.Add(product);

                package.Update(product, "Store");
            }
        }

        m_initialized = true;

        if (m_onInitializeSuccess != null)
        {
            // The true argument tells subscribers this is development mode.
            m_onInitializeSuccess(list, true);
        }
    }

    public void Buy(string product, string throughCargo)
    {
        // Always simulates a successful purchase after 1 second. throughCargo is not used here.
        m_helper = StandaloneIapServiceHelper.Create(this, product, 1f,true);
    }

    public bool CanMakePurchases
    {
        get
        {
            // Reports false before Init and while a simulated purchase is still pending.
            return m_initialized ? m_helper == null : false;
        }
    }
    
    // hook iap purchase complete callback:

    public void OnPurchaseSuccess(string sku)
    {
        // Clearing the helper makes CanMakePurchases true again.
        m_helper = null;

        if (m_onPurchaseSuccess != null)
        {
            m_onPurchaseSuccess(sku);
        }

    }

    public void OnPurchaseError(OError error)
    {
        m_helper = null;

        if (m_onPurchaseError != null)
        {
            m_onPurchaseError(error);
        }
    }

}
