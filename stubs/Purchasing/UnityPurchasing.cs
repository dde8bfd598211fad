// Stand-in for Unity IAP's store: a local billing stand-in with no network that answers every purchase unpaid.
using System;
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public static class UnityPurchasing
    {
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            if (builder.products.Count == 0)
            {
                listener.OnInitializeFailed(InitializationFailureReason.NoProductsAvailable);
                return;
            }
            Debug.Log("[store] set up: " + string.Join(" ", builder.products.ConvertAll(p => p.id)));
            StandInStore store = new StandInStore(listener, builder.products);
            // Initialization finishes synchronously inside this call, before Initialize returns,
            // whereas Unity IAP reports it to the listener later.
            listener.OnInitialized(store, store);
        }
    }

    public interface IStoreController
    {
        ProductCollection products { get; }

        void InitiatePurchase(string productId);
    }

    public interface IExtensionProvider
    {
        T GetExtension<T>();
    }

    public interface IAppleExtensions
    {
        void RestoreTransactions(Action<bool> callback);
    }

    public class ProductCollection
    {
        private readonly Dictionary<string, Product> byId = new Dictionary<string, Product>();

        internal ProductCollection(List<ProductDefinition> definitions)
        {
            foreach (ProductDefinition definition in definitions)
            {
                byId[definition.id] = new Product(definition);
            }
        }

        public Product WithID(string id)
        {
            Product product;
            return id != null && byId.TryGetValue(id, out product) ? product : null;
        }
    }

    internal class StandInStore : IStoreController, IExtensionProvider, IAppleExtensions
    {
        private readonly IStoreListener listener;
        private readonly ProductCollection productCollection;

        internal StandInStore(IStoreListener listener, List<ProductDefinition> definitions)
        {
            this.listener = listener;
            productCollection = new ProductCollection(definitions);
        }

        public ProductCollection products
        {
            get { return productCollection; }
        }

        public void InitiatePurchase(string productId)
        {
            Product product = productCollection.WithID(productId);
            if (product == null)
            {
                listener.OnPurchaseFailed(null, PurchaseFailureReason.ProductUnavailable);
                return;
            }
            // Whether a purchase is paid depends only on StandInBilling.TakeApproval, with no
            // store dialog, and the listener is called before InitiatePurchase returns.
            if (StandInBilling.TakeApproval())
            {
                Debug.Log("[store] " + productId + " paid");
                listener.ProcessPurchase(new PurchaseEventArgs(product));
            }
            else
            {
                Debug.Log("[store] " + productId + " declined: unpaid");
                listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
            }
        }

        public T GetExtension<T>()
        {
            return this is T ? (T)(object)this : default(T);
        }

        // Nothing was ever paid on this device, so a restore succeeds and brings back nothing.
        public void RestoreTransactions(Action<bool> callback)
        {
            Debug.Log("[store] restore: nothing was bought");
            callback(true);
        }
    }
}
