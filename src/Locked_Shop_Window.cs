/*
 * Resets the window to its pre-purchase state. When the player has under 100000 gold, it hides
 * btn1 and moves btn2 to x -2.62.
 */
using UnityEngine;
public class Locked_Shop_Window : MonoBehaviour
{
	public GameObject btn1;

	public GameObject btn2;

	public GameObject before_bought;

	public GameObject bought_confirmation;

	private void Start()
	{
		before_bought.SetActive(true);
		bought_confirmation.SetActive(false);
		if (GameInfoController.control.playerGold < 100000)
		{
			btn1.SetActive(false);
			btn2.transform.localPosition = new Vector2(-2.62f, btn2.transform.localPosition.y);
		}
	}
}
