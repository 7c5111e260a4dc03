// Stand-in for Unity IAP (UnityEngine.Purchasing): the builder, the module and UnityPurchasing.Initialize, backed by
// a stand-in store that initializes at once (inside Initialize) and gives every product the price "$0.99". Every
// purchase answers unpaid (OnPurchaseFailed with UserCancelled, inside InitiatePurchase) unless the host called
// StandInStore.PayNext() first; then that one purchase goes to ProcessPurchase. RestoreTransactions answers true
// and restores nothing.
using System;
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public class StandardPurchasingModule : IPurchasingModule
    {
        static readonly StandardPurchasingModule s_Instance = new StandardPurchasingModule();

        public static StandardPurchasingModule Instance() => s_Instance;
    }

    public class ConfigurationBuilder
    {
        internal readonly List<(string id, ProductType type)> products = new List<(string, ProductType)>();

        public static ConfigurationBuilder Instance(IPurchasingModule first, params IPurchasingModule[] rest) => new ConfigurationBuilder();

        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            if (!products.Exists(p => p.id == id)) products.Add((id, type));
            return this;
        }
    }

    public static class UnityPurchasing
    {
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            var store = new StandInStore(listener);
            foreach (var (id, _) in builder.products)
            {
                store.products.all.Add(new Product
                {
                    definition = new ProductDefinition { id = id },
                    metadata = new ProductMetadata { localizedPriceString = "$0.99" },
                    availableToPurchase = true,
                });
            }
            listener.OnInitialized(store, store);
        }
    }

    public class StandInStore : IStoreController, IExtensionProvider, IAppleExtensions
    {
        static bool s_PayNext;
        readonly IStoreListener m_Listener;

        internal StandInStore(IStoreListener listener) { m_Listener = listener; }

        // Host-facing (tests): the next purchase is paid.
        public static void PayNext() => s_PayNext = true;

        public ProductCollection products { get; } = new ProductCollection();

        public void InitiatePurchase(string productId)
        {
            Product product = products.WithID(productId);
            if (product == null) Debug.LogWarning("Unable to purchase unknown product with id: " + productId);
            InitiatePurchase(product);
        }

        public void InitiatePurchase(Product product)
        {
            if (product == null)
            {
                Debug.LogWarning("Trying to purchase null Product");
                return;
            }
            if (!s_PayNext)
            {
                m_Listener.OnPurchaseFailed(product, PurchaseFailureReason.UserCancelled);
                return;
            }
            s_PayNext = false;
            m_Listener.ProcessPurchase(new PurchaseEventArgs(product));
        }

        public T GetExtension<T>() where T : IStoreExtension => this is T extension ? extension : default;

        public void RestoreTransactions(Action<bool> callback) => callback?.Invoke(true);
    }
}
