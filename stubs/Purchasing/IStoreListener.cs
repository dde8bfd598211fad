// Stand-in for Unity IAP's IStoreListener: what the store stand-in reports back to the game.
namespace UnityEngine.Purchasing
{
    public interface IStoreListener
    {
        void OnInitializeFailed(InitializationFailureReason error);

        void OnInitialized(IStoreController controller, IExtensionProvider extensions);

        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);

        void OnPurchaseFailed(Product i, PurchaseFailureReason p);
    }
}
