// Stand-in for Unity IAP's product kinds and result codes.
namespace UnityEngine.Purchasing
{
    public enum ProductType
    {
        Consumable,
        NonConsumable
    }

    public enum PurchaseProcessingResult
    {
        Complete
    }

    public enum PurchaseFailureReason
    {
        PaymentDeclined,
        ProductUnavailable
    }

    public enum InitializationFailureReason
    {
        NoProductsAvailable
    }
}
