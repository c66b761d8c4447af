using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The window that sells shell packs through the store.
/// </summary>
public class Buy_More_Shells_Window : MonoBehaviour {

	public Text charshop_shells_txt;

	public void Clicked_Close_Window () {
		// Filled in by the purchases issue (buying shells).
	}

	public void Clicked_Buy_SPECIAL_OFFER_1 () {
		// Filled in by the purchases issue (buying shells).
	}
}
