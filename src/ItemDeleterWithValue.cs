/*
 * Every frame, destroys the GameObject once it is howFar units past the left edge of the main
 * camera's view, or 100 units past the right edge. Four named enemies also get their spawned flag
 * cleared.
 */
using UnityEngine;
public class ItemDeleterWithValue : MonoBehaviour
{
	public float howFar;

	private void Update()
	{
		if (Camera.main != null)
		{
			// Half the orthographic view width: size 5 at 16:9 gives about 8.9 units.
			float cameraDivided = Camera.main.orthographicSize * Screen.width / Screen.height;
			if (transform.position.x < Camera.main.transform.position.x - (cameraDivided + howFar) || transform.position.x > Camera.main.transform.position.x + (cameraDivided + 100f))
			{
				Destroy(gameObject);
				if (name == "enemy_10")
				{
					GameInfoController.control.GameLevelControllerRef.GetComponent<GameLevelController>().headSquashSpawned = false;
				}
				else if (name == "enemy_11")
				{
					GameInfoController.control.GameLevelControllerRef.GetComponent<GameLevelController>().extraCannonSpawned = false;
				}
				else if (name == "enemy_14")
				{
					GameInfoController.control.GameLevelControllerRef.GetComponent<GameLevelController>().chainSawSpawned = false;
				}
				else if (name == "enemy_28")
				{
					GameInfoController.control.GameLevelControllerRef.GetComponent<GameLevelController>().tankSpawned = false;
				}
			}
		}
	}
}
