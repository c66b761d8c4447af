using UnityEngine;

/// <summary>
/// The character shop, opened over the game from the game-over window.
/// </summary>
public class characterShop : MonoBehaviour {

	public charScroller charScrollerScriptRef;

	public void OnEveryStart () {
		// Filled in by the shop issue.
	}

	public void Close_CharShop () {
		// Filled in by the shop issue.
	}
}
