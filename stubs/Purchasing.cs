// Stand-in for the Unity IAP billing service (not Unity's code): every product is listed at one test price,
// and a purchase fails as unpaid unless a test approves it first with UnityPurchasing.ApproveNextPurchase().
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Purchasing
{
    public enum ProductType { Consumable }
    public enum PurchaseProcessingResult { Complete }
    public enum PurchaseFailureReason { PaymentDeclined }
    public enum InitializationFailureReason { }

    public interface IPurchasingModule { }
    public interface IExtensionProvider { }

    public class StandardPurchasingModule : IPurchasingModule
    {
        public static StandardPurchasingModule Instance() => new StandardPurchasingModule();
    }

    public class ConfigurationBuilder : IExtensionProvider
    {
        internal readonly List<ProductDefinition> products = new List<ProductDefinition>();

        public static ConfigurationBuilder Instance(IPurchasingModule module) => new ConfigurationBuilder();

        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            products.Add(new ProductDefinition { id = id });
            return this;
        }
    }

    public class ProductDefinition
    {
        public string id { get; internal set; }
    }

    public class ProductMetadata
    {
        public string localizedPriceString { get; internal set; }
    }

    public class Product
    {
        public ProductDefinition definition { get; internal set; }
        public ProductMetadata metadata { get; internal set; }
    }

    public class ProductCollection
    {
        internal readonly List<Product> all = new List<Product>();
        public Product WithID(string id) => all.FirstOrDefault(p => p.definition.id == id);
    }

    public class PurchaseEventArgs
    {
        public Product purchasedProduct { get; internal set; }
    }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product product, PurchaseFailureReason reason);
    }

    public interface IStoreController
    {
        ProductCollection products { get; }
        void InitiatePurchase(string productId);
    }

    public static class UnityPurchasing
    {
        static bool approveNext;

        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            var store = new Store(listener);
            foreach (var d in builder.products)
                store.products.all.Add(new Product { definition = d, metadata = new ProductMetadata { localizedPriceString = "$0.99" } });
            listener.OnInitialized(store, builder);
        }

        /// <summary>For tests only: the next purchase is paid.</summary>
        public static void ApproveNextPurchase() { approveNext = true; }

        class Store : IStoreController
        {
            readonly IStoreListener listener;
            public ProductCollection products { get; } = new ProductCollection();
            public Store(IStoreListener listener) { this.listener = listener; }

            public void InitiatePurchase(string productId)
            {
                var product = products.WithID(productId);
                if (product == null) return;
                if (approveNext)
                {
                    approveNext = false;
                    listener.ProcessPurchase(new PurchaseEventArgs { purchasedProduct = product });
                }
                else
                {
                    listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
                }
            }
        }
    }
}
