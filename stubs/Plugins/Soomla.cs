// Stand-in for the Soomla Store plugin (in-app billing): no billing service here, so a purchase answers unpaid (cancelled).
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Soomla
{
    public static class SoomlaUtils
    {
        public static void LogError(string tag, string message)
        {
            Debug.LogError("SOOMLA " + tag + " " + message);
        }
    }
}

namespace Soomla.Store
{
    // What a game hands to SoomlaStore.Initialize to describe its store.
    public interface IStoreAssets
    {
        int GetVersion();
        VirtualCurrency[] GetCurrencies();
        VirtualGood[] GetGoods();
        VirtualCurrencyPack[] GetCurrencyPacks();
        VirtualCategory[] GetCategories();
    }

    public abstract class VirtualItem
    {
        public string Name;
        public string Description;
        public string ID;

        protected VirtualItem(string name, string description, string itemId)
        {
            Name = name;
            Description = description;
            ID = itemId;
        }
    }

    public class VirtualCurrency : VirtualItem
    {
        public VirtualCurrency(string name, string description, string itemId) : base(name, description, itemId) { }
    }

    /// <summary>
    /// Only the product id and a numeric price are held. Soomla's MarketItem also carries what the
    /// market reports, such as the localized price text.
    /// </summary>
    public class MarketItem
    {
        public string ProductId;
        public double Price;

        public MarketItem(string productId, double price)
        {
            ProductId = productId;
            Price = price;
        }
    }

    public abstract class PurchaseType { }

    public class PurchaseWithMarket : PurchaseType
    {
        public MarketItem MarketItem;

        public PurchaseWithMarket(string productId, double price) : this(new MarketItem(productId, price)) { }
        public PurchaseWithMarket(MarketItem marketItem) { MarketItem = marketItem; }
    }

    public abstract class PurchasableVirtualItem : VirtualItem
    {
        public PurchaseType PurchaseType;

        protected PurchasableVirtualItem(string name, string description, string itemId, PurchaseType purchaseType)
            : base(name, description, itemId)
        {
            PurchaseType = purchaseType;
        }
    }

    public class VirtualCurrencyPack : PurchasableVirtualItem
    {
        public int CurrencyAmount;
        public string CurrencyItemId;

        public VirtualCurrencyPack(string name, string description, string itemId, int currencyAmount, string currencyItemId, PurchaseType purchaseType)
            : base(name, description, itemId, purchaseType)
        {
            CurrencyAmount = currencyAmount;
            CurrencyItemId = currencyItemId;
        }
    }

    public abstract class VirtualGood : PurchasableVirtualItem
    {
        protected VirtualGood(string name, string description, string itemId, PurchaseType purchaseType)
            : base(name, description, itemId, purchaseType) { }
    }

    public class SingleUseVG : VirtualGood
    {
        public SingleUseVG(string name, string description, string itemId, PurchaseType purchaseType)
            : base(name, description, itemId, purchaseType) { }
    }

    // Only named by src's event handlers.
    public class EquippableVG : VirtualGood
    {
        public EquippableVG(string name, string description, string itemId, PurchaseType purchaseType)
            : base(name, description, itemId, purchaseType) { }
    }

    public class UpgradeVG : VirtualGood
    {
        public UpgradeVG(string name, string description, string itemId, PurchaseType purchaseType)
            : base(name, description, itemId, purchaseType) { }
    }

    public class VirtualCategory
    {
        public string Name;
        public List<string> GoodItemIds;

        public VirtualCategory(string name, List<string> goodItemIds)
        {
            Name = name;
            GoodItemIds = goodItemIds;
        }
    }

    public class VirtualItemNotFoundException : Exception
    {
        public VirtualItemNotFoundException(string lookupBy, string lookupVal)
            : base("Virtual item was not found when searching with " + lookupBy + "=" + lookupVal) { }
    }

    public static class StoreEvents
    {
        public static Action<PurchasableVirtualItem, string, Dictionary<string, string>> OnMarketPurchase;
        public static Action<PurchasableVirtualItem> OnMarketRefund;
        public static Action<PurchasableVirtualItem, string> OnItemPurchased;
        public static Action<EquippableVG> OnGoodEquipped;
        public static Action<EquippableVG> OnGoodUnEquipped;
        public static Action<VirtualGood, UpgradeVG> OnGoodUpgrade;
        public static Action OnBillingSupported;
        public static Action OnBillingNotSupported;
        public static Action<PurchasableVirtualItem> OnMarketPurchaseStarted;
        public static Action<PurchasableVirtualItem> OnItemPurchaseStarted;
        public static Action<VirtualCurrency, int, int> OnCurrencyBalanceChanged;
        public static Action<VirtualGood, int, int> OnGoodBalanceChanged;
        public static Action<PurchasableVirtualItem> OnMarketPurchaseCancelled;
        public static Action<PurchasableVirtualItem, string> OnMarketPurchaseDeferred;
        public static Action OnRestoreTransactionsStarted;
        public static Action<bool> OnRestoreTransactionsFinished;
        public static Action OnSoomlaStoreInitialized;
        public static Action<int> OnUnexpectedStoreError;
        public static Action<PurchasableVirtualItem> OnVerificationStarted;
        public static Action OnIabServiceStarted;
        public static Action OnIabServiceStopped;

        static StoreEvents() { Clear(); }

        // Every event starts as an empty delegate, as in Soomla, so firing needs no null check.
        internal static void Clear()
        {
            OnMarketPurchase = delegate { };
            OnMarketRefund = delegate { };
            OnItemPurchased = delegate { };
            OnGoodEquipped = delegate { };
            OnGoodUnEquipped = delegate { };
            OnGoodUpgrade = delegate { };
            OnBillingSupported = delegate { };
            OnBillingNotSupported = delegate { };
            OnMarketPurchaseStarted = delegate { };
            OnItemPurchaseStarted = delegate { };
            OnCurrencyBalanceChanged = delegate { };
            OnGoodBalanceChanged = delegate { };
            OnMarketPurchaseCancelled = delegate { };
            OnMarketPurchaseDeferred = delegate { };
            OnRestoreTransactionsStarted = delegate { };
            OnRestoreTransactionsFinished = delegate { };
            OnSoomlaStoreInitialized = delegate { };
            OnUnexpectedStoreError = delegate { };
            OnVerificationStarted = delegate { };
            OnIabServiceStarted = delegate { };
            OnIabServiceStopped = delegate { };
        }
    }

    public static class SoomlaStore
    {
        static readonly Dictionary<string, PurchasableVirtualItem> purchasables = new Dictionary<string, PurchasableVirtualItem>();

        public static bool Initialized { get; private set; }

        /// <summary>
        /// Only goods and currency packs are kept, by id, for purchase lookup. The version,
        /// currencies and categories are not read, and true is returned whatever the assets hold,
        /// whereas Soomla records the whole store in its item catalogue.
        /// </summary>
        public static bool Initialize(IStoreAssets storeAssets)
        {
            purchasables.Clear();
            foreach (VirtualGood good in storeAssets.GetGoods() ?? new VirtualGood[0])
                purchasables[good.ID] = good;
            foreach (VirtualCurrencyPack pack in storeAssets.GetCurrencyPacks() ?? new VirtualCurrencyPack[0])
                purchasables[pack.ID] = pack;
            Initialized = true;
            StoreEvents.OnSoomlaStoreInitialized();
            return true;
        }

        internal static PurchasableVirtualItem GetPurchasable(string itemId)
        {
            PurchasableVirtualItem pvi;
            if (!purchasables.TryGetValue(itemId, out pvi))
                throw new VirtualItemNotFoundException("ItemId", itemId);
            return pvi;
        }

        // Test-only: the market reports that the item was paid for.
        public static void CompletePurchaseForTest(string itemId)
        {
            StoreEvents.OnMarketPurchase(GetPurchasable(itemId), "", new Dictionary<string, string>());
        }

        // Test-only: forgets the store assets and every event subscriber.
        public static void ResetForTest()
        {
            purchasables.Clear();
            Initialized = false;
            StoreEvents.Clear();
        }
    }

    public static class StoreInventory
    {
        // The market purchase starts and, with no billing service to pay it, is cancelled at once.
        public static void BuyItem(string itemId)
        {
            // Every item takes this market path whatever its PurchaseType, and no balance changes.
            // Soomla completes a purchase made with virtual currency without going to the market.
            PurchasableVirtualItem pvi = SoomlaStore.GetPurchasable(itemId);
            StoreEvents.OnMarketPurchaseStarted(pvi);
            StoreEvents.OnMarketPurchaseCancelled(pvi);
        }
    }
}
