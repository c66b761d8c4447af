/*
 * Sets up the in-app store and turns completed market purchases into shells. Start initializes
 * SoomlaStore with the My_Soomla_Shop_Items catalogue and subscribes this object's handlers to the
 * static StoreEvents, but only while GameInfoController.control.need_to_initialise is true. It
 * then clears that flag, so a later copy of this script neither reinitializes the store nor adds a
 * second set of handlers. onMarketPurchase is the handler that grants currency: it adds shells to
 * GameInfoController, saves, refreshes the shop and game-over windows and sends an analytics
 * event. onUnexpectedStoreError only logs, and every other handler has an empty body.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Soomla_Store_Controller : MonoBehaviour
{
    public Soomla_Store_Controller control;

	/// <summary>
	/// Keeps the object when control is empty or already points to this instance; any other value
	/// destroys this GameObject.
	/// </summary>
	private void Awake() 
    {
        if(control == null)
        {
            control = this;
        }
        else if(control != this)
        {
            Destroy(gameObject);
        }
    }

	private void Start () 
    {
        // The flag is shared through GameInfoController.control, so whichever instance of this
        // script starts first performs the setup and later ones skip it.
        if(GameInfoController.control.need_to_initialise == true)
        {
            // Loading Store
            Soomla.Store.SoomlaStore.Initialize(new My_Soomla_Shop_Items());
            GameInfoController.control.need_to_initialise = false;
            // Activating listeners
            Activate_Listeners();
            Debug.Log("Initializing SOOMLA, can be only once!");
        }
    }

    /// <summary>
    /// Adds one handler per event, and no code here removes them; calling this twice would attach
    /// each handler twice, so one shells_1 purchase would add 300 instead of 150, which the
    /// need_to_initialise guard in Start prevents.
    /// </summary>
    private void Activate_Listeners()
    {
        Soomla.Store.StoreEvents.OnMarketPurchase += onMarketPurchase;
        Soomla.Store.StoreEvents.OnMarketRefund += onMarketRefund;
        Soomla.Store.StoreEvents.OnItemPurchased += onItemPurchased;
        Soomla.Store.StoreEvents.OnGoodEquipped += onGoodEquipped;
        Soomla.Store.StoreEvents.OnGoodUnEquipped += onGoodUnequipped;
        Soomla.Store.StoreEvents.OnGoodUpgrade += onGoodUpgrade;
        Soomla.Store.StoreEvents.OnBillingSupported += onBillingSupported;
        Soomla.Store.StoreEvents.OnBillingNotSupported += onBillingNotSupported;
        Soomla.Store.StoreEvents.OnMarketPurchaseStarted += onMarketPurchaseStarted;
        Soomla.Store.StoreEvents.OnItemPurchaseStarted += onItemPurchaseStarted;
        Soomla.Store.StoreEvents.OnCurrencyBalanceChanged += onCurrencyBalanceChanged;
		Soomla.Store.StoreEvents.OnGoodBalanceChanged += onGoodBalanceChanged;
		Soomla.Store.StoreEvents.OnMarketPurchaseCancelled += onMarketPurchaseCancelled;
        Soomla.Store.StoreEvents.OnMarketPurchaseDeferred += onMarketPurchaseDeferred;
        Soomla.Store.StoreEvents.OnRestoreTransactionsStarted += onRestoreTransactionsStarted;
        Soomla.Store.StoreEvents.OnRestoreTransactionsFinished += onRestoreTransactionsFinished;
        Soomla.Store.StoreEvents.OnSoomlaStoreInitialized += onSoomlaStoreInitialized;
        Soomla.Store.StoreEvents.OnUnexpectedStoreError += onUnexpectedStoreError;
        Soomla.Store.StoreEvents.OnVerificationStarted += onVerificationStarted;
        Soomla.Store.StoreEvents.OnIabServiceStarted += onIabServiceStarted;
		Soomla.Store.StoreEvents.OnIabServiceStopped += onIabServiceStopped;
	}

    ///--------------------------------///

	public void onUnexpectedStoreError(int errorCode) 
    {
        // Only logs the code through SoomlaUtils under the tag ExampleEventHandler; no retry or
        // recovery follows.
        Soomla.SoomlaUtils.LogError("ExampleEventHandler", "error with code: " + errorCode);
	}

	/** Billing **/

	public void onMarketPurchase(Soomla.Store.PurchasableVirtualItem pvi, string payload, 
                                Dictionary<string, string> extra) 
    {
        // Each branch maps one product ID to a fixed grant: shells_1 150, shells_2 400, shells_3
        // 1150, shells_4 3000 and shells_special_offer_1 1000. The IDs are distinct, so at most
        // one branch runs; an unknown ID grants nothing but still reaches the shop text refresh at
        // the end.
        if(pvi.ID == "shells_1")
        {
            Debug.Log("bought shells!!!!");
            // Adds to the total and calls Save before any window is touched, so the grant is
            // stored before the UI calls that follow run.
            GameInfoController.control.playerShells += 150;
            GameInfoController.control.Save();
            // Closes the buy window, then redraws the shell count shown on the game-over window.
            GameInfoController.control.GUIScriptRef.buy_more_shells_window.GetComponent<Buy_More_Shells_Window>().Clicked_Close_Window();
            GameInfoController.control.GUIScriptRef.gameOverWindow.GetComponent<GameOverWindowScript>().Update_Shells();
            // The text is the amount followed by the translated word for shells, with an empty
            // first argument and the translated okay word as the third.
            MobileNativeMessage message = new MobileNativeMessage("", "+150 " + GameInfoController.TranslateWord(GameInfoController.Word.for_shells), GameInfoController.TranslateWord(GameInfoController.Word.okay));
            // The event name carries the amount, such as :+150, so each pack is counted separately
            // in GameAnalytics.
            GameAnalyticsSDK.GameAnalytics.NewDesignEvent("Bough Shells:+150");
        }

        if(pvi.ID == "shells_2")
        {
            Debug.Log("bought shells!!!!");
            GameInfoController.control.playerShells += 400;
            GameInfoController.control.Save();
            GameInfoController.control.GUIScriptRef.buy_more_shells_window.GetComponent<Buy_More_Shells_Window>().Clicked_Close_Window();
            GameInfoController.control.GUIScriptRef.gameOverWindow.GetComponent<GameOverWindowScript>().Update_Shells();
            MobileNativeMessage message = new MobileNativeMessage("", "+400 " + GameInfoController.TranslateWord(GameInfoController.Word.for_shells), GameInfoController.TranslateWord(GameInfoController.Word.okay));
            GameAnalyticsSDK.GameAnalytics.NewDesignEvent("Bough Shells:+400");
        }

        if(pvi.ID == "shells_3")
        {
            Debug.Log("bought shells!!!!");
            GameInfoController.control.playerShells += 1150;
            GameInfoController.control.Save();
            GameInfoController.control.GUIScriptRef.buy_more_shells_window.GetComponent<Buy_More_Shells_Window>().Clicked_Close_Window();
            GameInfoController.control.GUIScriptRef.gameOverWindow.GetComponent<GameOverWindowScript>().Update_Shells();
            MobileNativeMessage message = new MobileNativeMessage("", "+1150 " + GameInfoController.TranslateWord(GameInfoController.Word.for_shells), GameInfoController.TranslateWord(GameInfoController.Word.okay));
            GameAnalyticsSDK.GameAnalytics.NewDesignEvent("Bough Shells:+1150");
        }

        if(pvi.ID == "shells_4")
        {
            Debug.Log("bought shells!!!!");
            GameInfoController.control.playerShells += 3000;
            GameInfoController.control.Save();
            GameInfoController.control.GUIScriptRef.buy_more_shells_window.GetComponent<Buy_More_Shells_Window>().Clicked_Close_Window();
            GameInfoController.control.GUIScriptRef.gameOverWindow.GetComponent<GameOverWindowScript>().Update_Shells();
            MobileNativeMessage message = new MobileNativeMessage("", "+3000 " + GameInfoController.TranslateWord(GameInfoController.Word.for_shells), GameInfoController.TranslateWord(GameInfoController.Word.okay));
            GameAnalyticsSDK.GameAnalytics.NewDesignEvent("Bough Shells:+3000");
        }

        if(pvi.ID == "shells_special_offer_1")
        {
            Debug.Log("bought shells!!!!");
            GameInfoController.control.playerShells += 1000;
            GameInfoController.control.Save();
            // Unlike the regular packs, this branch leaves the buy window alone and instead
            // deactivates the object two levels above specialoffer_button on the game-over window.
            GameInfoController.control.GUIScriptRef.gameOverWindow.GetComponent<GameOverWindowScript>().specialoffer_button.transform.parent.parent.gameObject.SetActive(false);
            GameInfoController.control.GUIScriptRef.gameOverWindow.GetComponent<GameOverWindowScript>().Update_Shells();
            MobileNativeMessage message = new MobileNativeMessage("", "+1000 " + GameInfoController.TranslateWord(GameInfoController.Word.for_shells), GameInfoController.TranslateWord(GameInfoController.Word.okay));
            GameAnalyticsSDK.GameAnalytics.NewDesignEvent("Bough Shells:Special Offer +1000");
        }

        // Runs after every market purchase, matched or not, and skips the update when
        // charshop_shells_txt is unset. Format n0 adds group separators and no decimals, so 12500
        // becomes 12,500 in an English culture.
        if(GameInfoController.control.GUIScriptRef.buy_more_shells_window.GetComponent<Buy_More_Shells_Window>().charshop_shells_txt != null)
        {
            GameInfoController.control.GUIScriptRef.buy_more_shells_window.GetComponent<Buy_More_Shells_Window>().charshop_shells_txt.text = GameInfoController.control.playerShells.ToString("n0");
        }

	}
	/// <summary>
	/// Every handler from here to the end has an empty body and exists only to be attached in
	/// Activate_Listeners, so refunds, cancellations, restores and balance changes cause no action
	/// in this script.
	/// </summary>
	public void onMarketRefund(Soomla.Store.PurchasableVirtualItem pvi) {
	}
	public void onItemPurchased(Soomla.Store.PurchasableVirtualItem pvi, string payload) {
	}

	/** Virtual Goods **/
	public void onGoodEquipped(Soomla.Store.EquippableVG good) {
	}
	public void onGoodUnequipped(Soomla.Store.EquippableVG good) {
	}
	public void onGoodUpgrade(Soomla.Store.VirtualGood good, Soomla.Store.UpgradeVG currentUpgrade) {
	}

	/** Billing Extras **/
	public void onBillingSupported() {
	}
	public void onBillingNotSupported() {
	}
	public void onMarketPurchaseStarted(Soomla.Store.PurchasableVirtualItem pvi) {
	}
	public void onItemPurchaseStarted(Soomla.Store.PurchasableVirtualItem pvi) {
	}
	public void onMarketPurchaseCancelled(Soomla.Store.PurchasableVirtualItem pvi) {
	}
	public void onMarketPurchaseDeferred(Soomla.Store.PurchasableVirtualItem pvi, string payload) {
	}

	/** Virtual Economy **/
	public void onCurrencyBalanceChanged(Soomla.Store.VirtualCurrency virtualCurrency, 
                                         int balance, int amountAdded) {
	}
	public void onGoodBalanceChanged(Soomla.Store.VirtualGood good, 
                                     int balance, int amountAdded) {
	}

	/** IAB Queue **/
	public void onRestoreTransactionsStarted() {
	}
	public void onRestoreTransactionsFinished(bool success) {
	}

	/** google market purchase verification **/
	public void onVerificationStarted(Soomla.Store.PurchasableVirtualItem pvi) {
	}

	/** Soomla **/
	public void onSoomlaStoreInitialized() {
	}

	/** Billing service events **/
	public void onIabServiceStarted() {
	}
	public void onIabServiceStopped() {
	}
}
