// A plain stand-in for Unity IAP's configuration (UnityEngine.Purchasing): the builder keeps the products the game declares.
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Purchasing.Extension;

namespace UnityEngine.Purchasing
{
    // Store name -> that store's id for one product.
    public class IDs : IEnumerable<KeyValuePair<string, string>>
    {
        private readonly Dictionary<string, string> storeIds = new Dictionary<string, string>();

        public void Add(string id, params string[] stores)
        {
            foreach (string store in stores)
                storeIds[store] = id;
        }

        public IEnumerator<KeyValuePair<string, string>> GetEnumerator() => storeIds.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public static class AppleAppStore
    {
        public const string Name = "AppleAppStore";
    }

    public class StandardPurchasingModule : IPurchasingModule
    {
        private static StandardPurchasingModule instance;

        public static StandardPurchasingModule Instance()
        {
            if (instance == null)
                instance = new StandardPurchasingModule();
            return instance;
        }
    }

    public class ConfigurationBuilder
    {
        private readonly IPurchasingModule module;
        /// <summary>
        /// The products and store ids are kept here, but the stub's UnityPurchasing.Initialize
        /// ignores the builder, so nothing reads them; in Unity IAP, these definitions are what
        /// initialisation asks the store about.
        /// </summary>
        private readonly List<ProductDefinition> products = new List<ProductDefinition>();
        private readonly Dictionary<string, IDs> storeIds = new Dictionary<string, IDs>();

        private ConfigurationBuilder(IPurchasingModule module)
        {
            this.module = module;
        }

        public static ConfigurationBuilder Instance(IPurchasingModule module)
        {
            return new ConfigurationBuilder(module);
        }

        public ConfigurationBuilder AddProduct(string id, ProductType type, IDs storeIDs)
        {
            products.Add(new ProductDefinition(id, type));
            storeIds[id] = storeIDs;
            return this;
        }
    }
}
