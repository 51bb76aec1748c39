// Stand-in for the platform SDK's FunplusPayment component. No store is reachable from this machine,
// so payment answers unpaid: starting the helper reports that billing is unavailable and every
// purchase is refused. Only a test may hand in a Store that takes payment.
using System.Collections.Generic;
using UnityEngine;

namespace Funplus
{
    public class FunplusPayment : MonoBehaviour
    {
        public interface IDelegate
        {
            void OnInitializeSuccess(List<FunplusProduct> products);
            void OnInitializeError(FunplusError error);
            void OnPurchaseSuccess(string productId, string throughCargo);
            void OnPurchaseError(FunplusError error);
        }

        /// <summary>
        /// The store payments go to: its catalogue, and whether it takes payment for a product.
        /// </summary>
        public interface IStore
        {
            List<FunplusProduct> GetProducts();
            bool Charge(string productId, string throughCargo);
        }

        /// <summary>
        /// The stand-in's own codes: no store to reach, and a purchase the store refused.
        /// </summary>
        public const long ErrorBillingUnavailable = 3001;
        public const long ErrorPurchaseRefused = 3002;

        /// <summary>
        /// None here; a test alone sets one.
        /// </summary>
        public static IStore Store;

        private IDelegate m_delegate;

        public static FunplusPayment Instance { get; private set; }

        private void Awake()
        {
            Instance = this;
        }

        private void OnDestroy()
        {
            if (Instance == this)
                Instance = null;
        }

        public void SetGameObjectAndDelegate(string gameObjectName, IDelegate paymentDelegate)
        {
            m_delegate = paymentDelegate;
        }

        public void StartHelper()
        {
            if (Store == null)
                m_delegate.OnInitializeError(new FunplusError(ErrorBillingUnavailable, "Billing is not available."));
            else
                m_delegate.OnInitializeSuccess(Store.GetProducts());
        }

        public bool CanMakePurchases()
        {
            return Store != null;
        }

        public void Buy(string productId, string throughCargo)
        {
            if (Store != null && Store.Charge(productId, throughCargo))
                m_delegate.OnPurchaseSuccess(productId, throughCargo);
            else
                m_delegate.OnPurchaseError(new FunplusError(ErrorPurchaseRefused, "The purchase was refused."));
        }
    }
}
