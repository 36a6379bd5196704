// A plain stand-in for Unity IAP's products and purchase events (UnityEngine.Purchasing): no product is bought here, so no receipt exists.
namespace UnityEngine.Purchasing
{
    public class ProductDefinition
    {
        public ProductDefinition(string id, ProductType type)
        {
            this.id = id;
            this.type = type;
        }

        public string id { get; }
        public ProductType type { get; }
    }

    public class Product
    {
        public ProductDefinition definition { get; }

        // Only a store's purchase fills a receipt; there is no store here.
        public string receipt => null;
    }

    public class PurchaseEventArgs
    {
        public Product purchasedProduct { get; }
    }

    // The receipt's JSON as the game reads it with JsonUtility (fields, as JsonUtility wants).
    [System.Serializable]
    public class UnifiedReceipt
    {
        public string Payload;
        public string TransactionID;
    }
}
