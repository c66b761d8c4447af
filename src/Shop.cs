using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The launcher shop, opened over the game from the game-over window. The carousel (cannonScroller)
/// shows the items; the buy button buys the selected launcher or equips a bought one. Closing puts
/// back what opening the shop turned off, saves and removes the shop.
/// </summary>
public class Shop : MonoBehaviour {

	public Sprite buySprite;
	public Sprite equipSprire;
	public Sprite equippedSprire;
	public Sprite[] buy_equip_equipped_sprites_english;
	public Image buy_txt_drawn_english;
	public GameObject buyTranslation;
	public Outline[] buyTranslation_outlines;
	public Color outline_color_1;
	public Color outline_color_2;
	public GameObject newBuyBtn;
	public GameObject selectorCannons;
	public GameObject shopperGuyGroup;
	public Text titletxt;
	public cannonScroller cannonScrollerRef;

	GameInfoController cc;

	void Start () {
		cc = GameInfoController.control;
		// The fade's "close_shop" reaches the open shop through this reference.
		cc.shop_script_ref = this;
		cannonScrollerRef.StartOnOpen ();
	}

	/// <summary>
	/// The buy button. A bought launcher is equipped; otherwise the selected one is bought when it
	/// is the next in the chain and the player has its price. A refused purchase takes nothing and
	/// shows the reason in the title.
	/// </summary>
	public void Clicked_Buy () {
		int id = cannonScrollerRef.bttns [cannonScrollerRef.currentlySelectedItem].GetComponent<ID> ().IDnum;

		if (cc.boughtCannon [id] == true) {
			if (cc.cannonSelected != id) {
				AudioController.control.clickMenuSound ();
				cc.cannonSelected = id;
				MoveCannonSelector ();
				Refresh_Scroller ();
				cc.Save ();
			}
		}
		else if (cannonScrollerRef.next_allowed_id_to_buy == id && cc.playerGold >= cannonScrollerRef.cannonPrice [id]) {
			AudioController.control.Play_Shop_Buy_Sound ();
			cc.playerGold -= cannonScrollerRef.cannonPrice [id];
			cc.boughtCannon [id] = true;
			cannonScrollerRef.Progressional_Locks ();
			Refresh_Scroller ();
			cc.Save ();
		}
		else {
			// The description says why: locked behind another launcher, or can't afford it.
			cannonScrollerRef.UpdateDescriptions (id);
			titletxt.text = cannonScrollerRef.cannonName [id];
		}
	}

	// Recolours the items and has the scroller rebuild the title and button on its next Update.
	void Refresh_Scroller () {
		cannonScrollerRef.updateColors ();
		cannonScrollerRef.prevSelectedID = -1;
	}

	public void Clicked_Close_Shop () {
		AudioController.control.clickMenuSound ();
		cc.fade.DoFade ("close_shop");
	}

	/// <summary>
	/// Run by the fade while the screen is covered. Mirrors ClickedShop and Open_Shop.
	/// </summary>
	public void Close_Shop () {
		cc.cannonScrollerXpos = cannonScrollerRef.holderMover.localPosition.x;
		// Puts the game-over window back in place and turns back on what was on before the shop opened;
		// the main camera and GroundAndSky stay off, as the game over left them.
		Transform window = cc.gameOverScriptRef.transform;
		window.localPosition = new Vector2 (window.localPosition.x, 0);
		cc.unit.GetComponent<UnitScript> ().enabled = true;
		cc.settings_button_ref.GetComponent<Button> ().enabled = true;
		cc.Save ();
		Destroy (gameObject);
	}

	/// <summary>
	/// Puts the selector on the button of the equipped launcher.
	/// </summary>
	public void MoveCannonSelector () {
		for (int i = 0; i < cannonScrollerRef.bttns.Length; i++) {
			if (cannonScrollerRef.bttns [i].GetComponent<ID> ().IDnum == GameInfoController.control.cannonSelected) {
				Vector3 pos = cannonScrollerRef.bttns [i].transform.position;
				selectorCannons.transform.position = new Vector3 (pos.x, pos.y, selectorCannons.transform.position.z);
			}
		}
	}
}
