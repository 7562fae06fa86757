// Stand-in for Unity IAP (a billing service, not rebuilt): it initializes on the next frame with
// the products the ConfigurationBuilder adds, and answers every purchase unpaid (OnPurchaseFailed).
// It has nothing for sale here, so no product is available to purchase and no price is given. Only a
// test's own call (UnityPurchasing.PayNextPurchase) makes the next purchase go through.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Purchasing
{
    public enum ProductType { Consumable, NonConsumable, Subscription }
    public enum PurchaseProcessingResult { Complete, Pending }
    public enum PurchaseFailureReason { PurchasingUnavailable, ExistingPurchasePending, ProductUnavailable, SignatureInvalid, UserCancelled, PaymentDeclined, DuplicateTransaction, Unknown }
    public enum InitializationFailureReason { PurchasingUnavailable, NoProductsAvailable, AppNotKnown }

    public interface IPurchasingModule { }
    public interface IStoreExtension { }
    public interface IAppleExtensions : IStoreExtension { void RestoreTransactions(Action<bool> callback); }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason);
    }

    public interface IStoreController
    {
        ProductCollection products { get; }
        void InitiatePurchase(Product product);
    }

    public interface IExtensionProvider
    {
        T GetExtension<T>() where T : IStoreExtension;
    }

    public class StandardPurchasingModule : IPurchasingModule
    {
        public static StandardPurchasingModule Instance() => new StandardPurchasingModule();
    }

    public class ConfigurationBuilder
    {
        internal readonly List<ProductDefinition> products = new List<ProductDefinition>();
        /// <summary>
        /// The modules are ignored here, while in Unity IAP they choose the store the builder
        /// serves.
        /// </summary>
        public static ConfigurationBuilder Instance(IPurchasingModule first, params IPurchasingModule[] rest) => new ConfigurationBuilder();
        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            products.Add(new ProductDefinition(id, type));
            return this;
        }
    }

    public class ProductDefinition
    {
        public string id { get; }
        public string storeSpecificId => id;
        public ProductType type { get; }
        public ProductDefinition(string id, ProductType type) { this.id = id; this.type = type; }
    }

    public class ProductMetadata
    {
        /// <summary>
        /// This stays an empty string here, while Unity IAP fills it with the store's price.
        /// </summary>
        public string localizedPriceString { get; internal set; } = "";
    }

    public class Product
    {
        public ProductDefinition definition { get; }
        public ProductMetadata metadata { get; } = new ProductMetadata();
        public bool availableToPurchase { get; internal set; }
        internal Product(ProductDefinition definition) { this.definition = definition; }
    }

    public class ProductCollection
    {
        readonly List<Product> all;
        internal ProductCollection(IEnumerable<Product> products) { all = products.ToList(); }
        public Product WithID(string id) => all.FirstOrDefault(p => p.definition.id == id);
    }

    public class PurchaseEventArgs
    {
        public Product purchasedProduct { get; }
        public PurchaseEventArgs(Product purchasedProduct) { this.purchasedProduct = purchasedProduct; }
    }

    public static class UnityPurchasing
    {
        static bool payNext;

        /// <summary>For a test only: the next purchase is paid and reaches ProcessPurchase.</summary>
        public static void PayNextPurchase() => payNext = true;

        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            var store = new Store(listener, builder.products.Select(d => new Product(d)));
            PlayerLoop.OnNextFrame(() =>
            {
                Debug.Log("Billing initialised with " + builder.products.Count + " products");
                listener.OnInitialized(store, store);
            });
        }

        class Store : IStoreController, IExtensionProvider
        {
            readonly IStoreListener listener;
            public ProductCollection products { get; }
            public Store(IStoreListener listener, IEnumerable<Product> products) { this.listener = listener; this.products = new ProductCollection(products); }

            public void InitiatePurchase(Product product)
            {
                Debug.Log("Billing: purchase of " + product?.definition.id);
                bool paid = payNext;
                payNext = false;
                PlayerLoop.OnNextFrame(() =>
                {
                    // The result of ProcessPurchase is dropped here, so Pending does not keep the
                    // purchase open as Unity IAP does.
                    if (paid) listener.ProcessPurchase(new PurchaseEventArgs(product));
                    else listener.OnPurchaseFailed(product, PurchaseFailureReason.PurchasingUnavailable);
                });
            }

            /// <summary>
            /// This always gives null here, whereas Unity IAP returns the store's extension object.
            /// </summary>
            public T GetExtension<T>() where T : IStoreExtension => default;
        }
    }
}
