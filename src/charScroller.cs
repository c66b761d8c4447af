using UnityEngine;

/// <summary>
/// The carousel of the character shop. Like cannonScroller, it picks the button nearest the center
/// and snaps the row to it, unless told not to (DontConst(true)), as while the shop closes.
/// </summary>
public class charScroller : MonoBehaviour {

	public RectTransform holderMover;
	public GameObject[] bttns;
	public RectTransform center;
	public int currentlySelectedItem;

	bool dontConst;
	int bttnsDistance = 132;

	public void DontConst (bool value) {
		dontConst = value;
	}

	void Update () {
		if (dontConst) {
			return;
		}

		float minDistance = float.MaxValue;
		for (int i = 0; i < bttns.Length; i++) {
			float distance = Mathf.Abs (center.transform.position.x - bttns [i].transform.position.x);
			if (distance <= minDistance) {
				minDistance = distance;
				currentlySelectedItem = i;
			}
		}

		float newX = Mathf.Lerp (holderMover.anchoredPosition.x, currentlySelectedItem * -bttnsDistance, 0.3f);
		holderMover.anchoredPosition = new Vector2 (newX, holderMover.anchoredPosition.y);
	}
}
