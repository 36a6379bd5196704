// A plain stand-in for Unity IAP's entry point (UnityEngine.Purchasing): no store is available here, so initialisation always fails and nothing can be bought.
namespace UnityEngine.Purchasing
{
    public static class UnityPurchasing
    {
        // No store answers here: the listener is told purchasing is unavailable and never gets a controller.
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            listener.OnInitializeFailed(InitializationFailureReason.PurchasingUnavailable);
        }
    }
}
