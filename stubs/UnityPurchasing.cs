// Stand-in for Unity IAP (UnityEngine.Purchasing) and the stores behind it, which can't run here:
// only the members that InappController calls. The store answers unpaid: a purchase is declined
// unless a test's own call sets StandInStore.answersPaid. It holds no store keys.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine.Purchasing
{
    public enum ProductType { Consumable, NonConsumable }

    public enum InitializationFailureReason { NoProductsAvailable }

    public enum PurchaseProcessingResult { Complete }

    public enum PurchaseFailureReason { PaymentDeclined }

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
        T GetExtension<T>();
    }

    public interface IAppleExtensions
    {
        void RestoreTransactions(Action<bool> callback);
    }

    public class ProductDefinition
    {
        public string id, storeSpecificId;
    }

    public class Product
    {
        public ProductDefinition definition;
        public string receipt;
        public bool availableToPurchase;

        public Product(string id)
        {
            definition = new ProductDefinition { id = id, storeSpecificId = id };
            availableToPurchase = true;
        }
    }

    public class ProductCollection
    {
        readonly Dictionary<string, Product> byId = new Dictionary<string, Product>();

        internal ProductCollection(IEnumerable<string> ids)
        {
            foreach (string id in ids)
            {
                byId[id] = new Product(id);
            }
        }

        /// <summary>
        /// Returns null for an ID that was not registered.
        /// </summary>
        public Product WithID(string id)
        {
            Product product;
            byId.TryGetValue(id, out product);
            return product;
        }
    }

    public class PurchaseEventArgs
    {
        public Product purchasedProduct;

        public PurchaseEventArgs(Product purchasedProduct)
        {
            this.purchasedProduct = purchasedProduct;
        }
    }

    public class StandardPurchasingModule
    {
        public static StandardPurchasingModule Instance()
        {
            return new StandardPurchasingModule();
        }
    }

    public class ConfigurationBuilder
    {
        internal readonly List<string> ids = new List<string>();

        public static ConfigurationBuilder Instance(StandardPurchasingModule module)
        {
            return new ConfigurationBuilder();
        }

        public void AddProduct(string id, ProductType type)
        {
            ids.Add(id);
        }
    }

    public static class UnityPurchasing
    {
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            if (builder.ids.Count == 0)
            {
                listener.OnInitializeFailed(InitializationFailureReason.NoProductsAvailable);
                return;
            }
            StandInStore store = new StandInStore(listener, new ProductCollection(builder.ids));
            listener.OnInitialized(store, store);
        }
    }

    /// <summary>
    /// The store, its extensions and its Apple extension in one.
    /// </summary>
    public class StandInStore : IStoreController, IExtensionProvider, IAppleExtensions
    {
        /// <summary>
        /// Off: every purchase is declined. Only a test's own call sets it.
        /// </summary>
        public static bool answersPaid;

        readonly IStoreListener listener;

        internal StandInStore(IStoreListener listener, ProductCollection products)
        {
            this.listener = listener;
            this.products = products;
        }

        public ProductCollection products { get; private set; }

        /// <summary>
        /// A paid purchase gets a new receipt: app, product, transaction and time, separated by '|'.
        /// </summary>
        public void InitiatePurchase(Product product)
        {
            if (!answersPaid)
            {
                listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
                return;
            }
            product.receipt = string.Join("|", Application.identifier, product.definition.id, Guid.NewGuid().ToString("N"), DateTime.UtcNow.ToString("o", CultureInfo.InvariantCulture));
            listener.ProcessPurchase(new PurchaseEventArgs(product));
        }

        public T GetExtension<T>()
        {
            return (T)(object)this;
        }

        // An unpaid store has nothing to deliver again.
        public void RestoreTransactions(Action<bool> callback)
        {
            callback(true);
        }
    }
}

namespace UnityEngine.Purchasing.Security
{
    public interface IPurchaseReceipt
    {
        string productID { get; }
        DateTime purchaseDate { get; }
        string transactionID { get; }
    }

    public class IAPSecurityException : Exception
    {
        public IAPSecurityException(string message) : base(message)
        {
        }
    }

    class PurchaseReceipt : IPurchaseReceipt
    {
        public string productID { get; set; }
        public DateTime purchaseDate { get; set; }
        public string transactionID { get; set; }
    }

    /// <summary>
    /// Reads a stand-in store's receipt back. The keys are kept but not used: the stand-in's
    /// receipts carry no signature.
    /// </summary>
    public class CrossPlatformValidator
    {
        readonly string appBundleId;

        public CrossPlatformValidator(byte[] googlePublicKey, byte[] appleRootCert, string appBundleId)
        {
            this.appBundleId = appBundleId;
        }

        public IPurchaseReceipt[] Validate(string unityIAPReceipt)
        {
            string[] parts = (unityIAPReceipt ?? "").Split('|');
            DateTime purchaseDate;
            if (parts.Length != 4 || !DateTime.TryParse(parts[3], CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out purchaseDate))
            {
                throw new IAPSecurityException("The receipt is empty or unreadable.");
            }
            if (parts[0] != appBundleId)
            {
                throw new IAPSecurityException("The receipt was issued to another app: " + parts[0]);
            }
            return new IPurchaseReceipt[] { new PurchaseReceipt { productID = parts[1], transactionID = parts[2], purchaseDate = purchaseDate } };
        }
    }

    // The generated classes that hold the stores' keys: here they hold no key.
    public static class GooglePlayTangle
    {
        public static byte[] Data()
        {
            return new byte[0];
        }
    }

    public static class AppleTangle
    {
        public static byte[] Data()
        {
            return new byte[0];
        }
    }
}
