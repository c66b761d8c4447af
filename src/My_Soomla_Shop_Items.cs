using Soomla.Store;

/// <summary>
/// The store's items: the shell packs that Soomla_Store_Controller pays out in onMarketPurchase. The
/// shells themselves are kept in the save, so the packs are single-use goods bought with money.
/// </summary>
public class My_Soomla_Shop_Items : IStoreAssets {

	public const string SHELLS_1_ID = "shells_1";
	public const string SHELLS_2_ID = "shells_2";
	public const string SHELLS_3_ID = "shells_3";
	public const string SHELLS_4_ID = "shells_4";
	public const string SHELLS_SPECIAL_OFFER_1_ID = "shells_special_offer_1";

	public static SingleUseVG SHELLS_1 = new SingleUseVG ("150 shells", "", SHELLS_1_ID, new PurchaseWithMarket (SHELLS_1_ID, 0.99));
	public static SingleUseVG SHELLS_2 = new SingleUseVG ("400 shells", "", SHELLS_2_ID, new PurchaseWithMarket (SHELLS_2_ID, 1.99));
	public static SingleUseVG SHELLS_3 = new SingleUseVG ("1150 shells", "", SHELLS_3_ID, new PurchaseWithMarket (SHELLS_3_ID, 4.99));
	public static SingleUseVG SHELLS_4 = new SingleUseVG ("3000 shells", "", SHELLS_4_ID, new PurchaseWithMarket (SHELLS_4_ID, 9.99));
	public static SingleUseVG SHELLS_SPECIAL_OFFER_1 = new SingleUseVG ("1000 shells", "", SHELLS_SPECIAL_OFFER_1_ID, new PurchaseWithMarket (SHELLS_SPECIAL_OFFER_1_ID, 1.99));

	public int GetVersion () {
		return 1;
	}

	public VirtualCurrency[] GetCurrencies () {
		return new VirtualCurrency[] { };
	}

	public VirtualGood[] GetGoods () {
		return new VirtualGood[] { SHELLS_1, SHELLS_2, SHELLS_3, SHELLS_4, SHELLS_SPECIAL_OFFER_1 };
	}

	public VirtualCurrencyPack[] GetCurrencyPacks () {
		return new VirtualCurrencyPack[] { };
	}

	public VirtualCategory[] GetCategories () {
		return new VirtualCategory[] { };
	}
}
