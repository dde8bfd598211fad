// Test-only switch of the Unity IAP billing stand-in: the one way to have a purchase paid.
namespace UnityEngine.Purchasing
{
    // Approval exists for tests only: nothing in the game or the host calls it.
    public static class StandInBilling
    {
        private static bool approveNext;

        // The next purchase (one only) is paid; every other one is declined.
        public static void ApproveNextPurchase()
        {
            approveNext = true;
        }

        internal static bool TakeApproval()
        {
            bool approved = approveNext;
            approveNext = false;
            return approved;
        }
    }
}
