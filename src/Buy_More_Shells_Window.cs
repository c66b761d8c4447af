using UnityEngine;
using UnityEngine.UI;
using Soomla.Store;

/// <summary>
/// The window that sells shell packs through the store. Each button only starts the market
/// purchase; Soomla_Store_Controller.onMarketPurchase pays the shells, closes this window and
/// refreshes charshop_shells_txt once the purchase goes through.
/// </summary>
public class Buy_More_Shells_Window : MonoBehaviour {

	public Text charshop_shells_txt;

	public void Clicked_Buy_SHELLS_1 () {
		StoreInventory.BuyItem (My_Soomla_Shop_Items.SHELLS_1_ID);
	}

	public void Clicked_Buy_SHELLS_2 () {
		StoreInventory.BuyItem (My_Soomla_Shop_Items.SHELLS_2_ID);
	}

	public void Clicked_Buy_SHELLS_3 () {
		StoreInventory.BuyItem (My_Soomla_Shop_Items.SHELLS_3_ID);
	}

	public void Clicked_Buy_SHELLS_4 () {
		StoreInventory.BuyItem (My_Soomla_Shop_Items.SHELLS_4_ID);
	}

	// Also reached from the game-over screen's special offer button, with this window closed.
	public void Clicked_Buy_SPECIAL_OFFER_1 () {
		StoreInventory.BuyItem (My_Soomla_Shop_Items.SHELLS_SPECIAL_OFFER_1_ID);
	}

	public void Clicked_Close_Window () {
		gameObject.SetActive (false);
	}
}
