// Stand-in for Unity IAP's Product and ProductDefinition: a product the builder registered.
namespace UnityEngine.Purchasing
{
    public class ProductDefinition
    {
        public readonly string id;
        internal readonly ProductType type;

        internal ProductDefinition(string id, ProductType type)
        {
            this.id = id;
            this.type = type;
        }
    }

    public class Product
    {
        public readonly ProductDefinition definition;

        internal Product(ProductDefinition definition)
        {
            this.definition = definition;
        }

        // Every registered product can be offered; whether it gets paid is the store's answer.
        public bool availableToPurchase
        {
            get { return true; }
        }
    }

    public class PurchaseEventArgs
    {
        public readonly Product purchasedProduct;

        internal PurchaseEventArgs(Product purchasedProduct)
        {
            this.purchasedProduct = purchasedProduct;
        }
    }
}
