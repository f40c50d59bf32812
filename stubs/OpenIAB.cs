// Stand-in for the OpenIAB in-app billing plug-in (OnePF), not OpenIAB and no store: it takes no
// payment, so every purchase is refused as unpaid unless a test's own call sets StorePays.
using System;
using System.Collections.Generic;

namespace OnePF
{
    public class OpenIAB_Android
    {
        public const string STORE_GOOGLE = "google";
        public const string STORE_YANDEX = "yandex";
        public const string STORE_SLIDEME = "slideme";
    }

    public enum OptionsVerifyMode { VERIFY_EVERYTHING }

    public enum SearchStrategy { INSTALLER_THEN_BEST_FIT }

    public class Options
    {
        public int checkInventoryTimeoutMs;
        public int discoveryTimeoutMs;
        public bool checkInventory;
        public OptionsVerifyMode verifyMode;
        public string[] prefferedStoreNames;
        public string[] availableStoreNames;
        public Dictionary<string, string> storeKeys;
        public SearchStrategy storeSearchStrategy;
    }

    public class Purchase
    {
        public string Sku;

        public override string ToString()
        {
            return Sku;
        }
    }

    public class Inventory
    {
        readonly Dictionary<string, Purchase> purchases;

        public Inventory(Dictionary<string, Purchase> purchases)
        {
            this.purchases = new Dictionary<string, Purchase>(purchases);
        }

        public bool HasPurchase(string sku)
        {
            return purchases.ContainsKey(sku);
        }

        public Purchase GetPurchase(string sku)
        {
            Purchase purchase;
            purchases.TryGetValue(sku, out purchase);
            return purchase;
        }

        public override string ToString()
        {
            return "[" + string.Join(", ", purchases.Keys) + "]";
        }
    }

    public class OpenIABEventManager
    {
        public static Action billingSupportedEvent;
        public static Action<string> billingNotSupportedEvent;
        public static Action<Inventory> queryInventorySucceededEvent;
        public static Action<string> queryInventoryFailedEvent;
        public static Action<Purchase> purchaseSucceededEvent;
        public static Action<int, string> purchaseFailedEvent;
        public static Action<Purchase> consumePurchaseSucceededEvent;
        public static Action<string> consumePurchaseFailedEvent;
    }

    public class OpenIAB
    {
        // Only a test's own call sets this; then the store pays for what is bought.
        public static bool StorePays;
        static readonly Dictionary<string, Purchase> owned = new Dictionary<string, Purchase>();

        public static void mapSku(string sku, string storeName, string storeSku)
        {
        }

        public static void init(Options options)
        {
            if (OpenIABEventManager.billingSupportedEvent != null)
                OpenIABEventManager.billingSupportedEvent();
        }

        public static void purchaseProduct(string sku, string developerPayload)
        {
            if (!StorePays)
            {
                if (OpenIABEventManager.purchaseFailedEvent != null)
                    OpenIABEventManager.purchaseFailedEvent(-1, "unpaid, " + sku + " not bought");
                return;
            }
            Purchase purchase = new Purchase { Sku = sku };
            owned[sku] = purchase;
            if (OpenIABEventManager.purchaseSucceededEvent != null)
                OpenIABEventManager.purchaseSucceededEvent(purchase);
        }

        public static void queryInventory()
        {
            if (OpenIABEventManager.queryInventorySucceededEvent != null)
                OpenIABEventManager.queryInventorySucceededEvent(new Inventory(owned));
        }

        public static void queryInventory(string[] skus)
        {
            queryInventory();
        }

        public static void consumeProduct(Purchase purchase)
        {
            if (!owned.Remove(purchase.Sku))
            {
                if (OpenIABEventManager.consumePurchaseFailedEvent != null)
                    OpenIABEventManager.consumePurchaseFailedEvent(purchase.Sku + " is not owned");
                return;
            }
            if (OpenIABEventManager.consumePurchaseSucceededEvent != null)
                OpenIABEventManager.consumePurchaseSucceededEvent(purchase);
        }
    }
}
