// Stand-in for Unity IAP: a billing service that answers unpaid (outside service; Unity IAP can't be had here).
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Purchasing.Extension;

namespace UnityEngine.Purchasing.Extension
{
    public interface IPurchasingModule { }
}

namespace UnityEngine.Purchasing
{
    public enum ProductType { Consumable }
    public enum PurchaseProcessingResult { Complete, Pending }
    public enum PurchaseFailureReason { ProductUnavailable, PaymentDeclined }
    public enum InitializationFailureReason { NoProductsAvailable }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product i, PurchaseFailureReason p);
    }

    public interface IStoreController
    {
        ProductCollection products { get; }
        void InitiatePurchase(Product product);
    }

    public interface IExtensionProvider { }

    public class StandardPurchasingModule : IPurchasingModule
    {
        public static StandardPurchasingModule Instance() { return new StandardPurchasingModule(); }
    }

    public class ProductDefinition
    {
        public string id, storeSpecificId;
    }

    public class ProductMetadata
    {
        public string localizedPriceString;
    }

    public class Product
    {
        public ProductDefinition definition;
        public ProductMetadata metadata;
        public bool availableToPurchase = true;
    }

    public class ProductCollection
    {
        internal readonly List<Product> list = new List<Product>();
        public Product WithID(string id) { return list.FirstOrDefault(p => p.definition.id == id); }
    }

    public class PurchaseEventArgs
    {
        public Product purchasedProduct { get; private set; }
        internal PurchaseEventArgs(Product p) { purchasedProduct = p; }
    }

    public class ConfigurationBuilder
    {
        internal readonly List<ProductDefinition> definitions = new List<ProductDefinition>();
        public static ConfigurationBuilder Instance(IPurchasingModule first, params IPurchasingModule[] rest) { return new ConfigurationBuilder(); }
        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            definitions.Add(new ProductDefinition { id = id, storeSpecificId = id });
            return this;
        }
    }

    public static class UnityPurchasing
    {
        // Stand-in only: a test may set this so that purchases are paid; otherwise every purchase fails.
        public static bool StandInPaid;
        /// <summary>
        /// Every product reports this same price string, whatever the store would charge.
        /// </summary>
        const string StandInPrice = "$0.99";

        static void ResetStatics() { StandInPaid = false; }

        /// <summary>
        /// OnInitialized or OnInitializeFailed is called at once, inside this call, unlike Unity
        /// IAP, which answers asynchronously after contacting the store.
        /// </summary>
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            if (builder.definitions.Count == 0) { listener.OnInitializeFailed(InitializationFailureReason.NoProductsAvailable); return; }
            var store = new Store(listener);
            foreach (var d in builder.definitions)
                store.products.list.Add(new Product { definition = d, metadata = new ProductMetadata { localizedPriceString = StandInPrice } });
            listener.OnInitialized(store, store);
        }

        class Store : IStoreController, IExtensionProvider
        {
            readonly IStoreListener listener;
            public ProductCollection products { get; } = new ProductCollection();
            public Store(IStoreListener l) { listener = l; }

            /// <summary>
            /// The result of ProcessPurchase is ignored, so a purchase left Pending is never
            /// delivered again, unlike Unity IAP, which repeats pending purchases on the next
            /// initialization.
            /// </summary>
            public void InitiatePurchase(Product product)
            {
                if (product == null || !product.availableToPurchase || !products.list.Contains(product)) listener.OnPurchaseFailed(product, PurchaseFailureReason.ProductUnavailable);
                else if (!StandInPaid) { System.Console.WriteLine("store: purchase of " + product.definition.id + " refused (PaymentDeclined)"); listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined); }
                else listener.ProcessPurchase(new PurchaseEventArgs(product));
            }
        }
    }
}
