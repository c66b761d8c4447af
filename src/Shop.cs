using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The launcher shop, opened over the game from the game-over window.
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

	public void Close_Shop () {
		// Filled in by the shop issue.
	}

	public void MoveCannonSelector () {
		// Filled in by the shop issue.
	}
}
