using UnityEngine;

/// <summary>
/// The scroller of the character shop.
/// </summary>
public class charScroller : MonoBehaviour {

	public void DontConst (bool value) {
		// Filled in by the shop issue.
	}
}
