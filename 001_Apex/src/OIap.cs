/*
 * Provides a static front for in-app purchases. A single platform ServiceProvider is registered,
 * and Init passes it four private proxy callbacks. The provider reports back through those
 * proxies, which raise the public events and catch and log any exception a subscriber throws, so
 * the exception does not reach the provider. Register has to come before Init and Buy; without a
 * provider, both log a warning, Init does nothing and Buy returns false.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using net.velmevel.proto;

public class OIap
{
    public delegate void InitializeSuccessDelegate(IList<Product> products, bool developmentMode);
    public delegate void InitializeErrorDelegate(OError error);
    public delegate void PurchaseSuccessDelegate(string product);
    public delegate void PurchaseErrorDelegate(OError error);

    public class Product
    {
        public string id;
        public int price;
        public string formattedPrice;
        public string currencyCode;
        public string title;
        public string description;
    }

    public interface ServiceProvider
    {
        void Init(InitializeSuccessDelegate onInitializeSuccess,
                       InitializeErrorDelegate onInitializeError,
                       PurchaseSuccessDelegate onPurchaseSuccess,
                       PurchaseErrorDelegate onPurchaseError);
        void Buy(string product, string throughCargo);
        bool CanMakePurchases
        {
            get;
        }
    }

    static private ServiceProvider s_provider = null;


    static public event InitializeSuccessDelegate OnInitializeSuccess;
    static public event InitializeErrorDelegate OnInitializeError;
    static public event PurchaseSuccessDelegate OnPurchaseSuccess;
    static public event PurchaseErrorDelegate OnPurchaseError;

    static public void Register(ServiceProvider service)
    {
        if (service == null)
        {
            Debug.LogWarning("[OIap] Null service registered");
            return;
        }

        // A later Register replaces the earlier provider.
        s_provider = service;
    }

    static public void Init()
    {
        if (s_provider == null)
        {
            Debug.LogWarning("[OIap] Platform service provider null");
            return;
        }

        try
        {
            s_provider.Init(OnInitializeSuccessProxied, OnInitializeErrorProxied, OnPurchaseSuccessProxied, OnPurchaseErrorProxied);
        }
        catch (Exception e)
        {
            Debug.LogException(e);
        }
    }

    /// <summary>
    /// A true result only means the request reached the provider without throwing. The purchase
    /// outcome arrives later through OnPurchaseSuccess or OnPurchaseError.
    /// </summary>
    static public bool Buy(string product, string throughCargo)
    {
        if (s_provider == null)
        {
            Debug.LogWarning("[OIap] Platform service provider null");
            return false;
        }
        
        try
        {
            s_provider.Buy(product, throughCargo);
        }
        catch (Exception e)
        {
            Debug.LogException(e);
            return false;
        }

        return true;
    }

    static public bool CanMakePurchases
    {
        get
        {
            // Reports false while no provider is registered.
            return s_provider != null ? s_provider.CanMakePurchases : false;
        }

    }

    /// <summary>
    /// If a subscriber throws, the exception is logged here, and subscribers after it in the
    /// invocation list are not called.
    /// </summary>
    static private void OnInitializeSuccessProxied(IList<Product> products, bool developmentMode)
    {
        try
        {
            if (OnInitializeSuccess != null)
                OnInitializeSuccess(products, developmentMode);
        }
        catch(Exception e)
        {
            Debug.LogException(e);
        }
    }

    static private void OnInitializeErrorProxied(OError error)
    {
        try
        {
            if (OnInitializeError != null)
                OnInitializeError(error);
        }
        catch(Exception e)
        {
            Debug.LogException(e);
        }
    }

    static private void OnPurchaseSuccessProxied(string product)
    {
        try
        {
            if (OnPurchaseSuccess != null)
                OnPurchaseSuccess(product);
        }
        catch (Exception e)
        {
            Debug.LogException(e);
        }
    }

    static private void OnPurchaseErrorProxied(OError error)
    {
        try
        {
            if (OnPurchaseError != null)
                OnPurchaseError(error);
        }
        catch (Exception e)
        {
            Debug.LogException(e);
        }
    }

    
}
