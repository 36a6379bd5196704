// A plain stand-in for Unity IAP's listener, controller and extension interfaces (UnityEngine.Purchasing): no store implements them here.
using System;

namespace UnityEngine.Purchasing
{
    // The game's side of the store: told whether the store came up, and of each purchase's outcome.
    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product i, PurchaseFailureReason p);
    }

    // Handed over only by a store that came up; none does here.
    public interface IStoreController
    {
        void InitiatePurchase(string productId);
    }

    public interface IExtensionProvider
    {
        T GetExtension<T>();
    }

    public interface IAppleExtensions
    {
        void RegisterPurchaseDeferredListener(Action<Product> callback);
        void RestoreTransactions(Action<bool> callback);
    }
}
