using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The character shop, opened over the game from the game-over window. Closing puts back what
/// opening it turned off (ClickedCharacterShop and Open_CharShop), saves and removes the shop.
/// </summary>
public class characterShop : MonoBehaviour {

	public charScroller charScrollerScriptRef;

	GameInfoController cc;

	/// <summary>
	/// Run by Open_CharShop each time the shop is opened. The fade's "close_charshop" reaches the
	/// open shop through the game-over window's charSelectShop.
	/// </summary>
	public void OnEveryStart () {
		cc = GameInfoController.control;
		cc.gameOverScriptRef.charSelectShop = gameObject;
	}

	public void Clicked_Close_CharShop () {
		AudioController.control.clickMenuSound ();
		cc.fade.DoFade ("close_charshop");
	}

	/// <summary>
	/// Run by the fade while the screen is covered.
	/// </summary>
	public void Close_CharShop () {
		charScrollerScriptRef.DontConst (true);
		// Undoes GUIScript.Mute_Intro_Sounds.
		AudioController.control.unpaused.TransitionTo (0.1f);
		// Puts the game-over window back in place and turns back on what was on before the shop opened;
		// the main camera and GroundAndSky stay off, as the game over left them.
		Transform window = cc.gameOverScriptRef.transform;
		window.localPosition = new Vector2 (window.localPosition.x, 0);
		cc.unit.GetComponent<UnitScript> ().enabled = true;
		cc.settings_button_ref.GetComponent<Button> ().enabled = true;
		cc.Save ();
		Destroy (gameObject);
	}
}
