/*
 * Once a second, destroys its GameObject when it lies too far left or right of the main camera.
 * For a few named enemies it also clears the matching spawned flag on GameLevelController. Objects
 * with allowedToBeDestroyed false are kept but still polled.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
public class ItemDeleter : MonoBehaviour
{
	public bool allowedToBeDestroyed = true;

	private static Dictionary<string, int> li;

	private void Start()
	{
		StartCoroutine(slowUpdate());
	}

	private IEnumerator slowUpdate()
	{
		yield return new WaitForSeconds(1f);
		if (Camera.main != null && allowedToBeDestroyed)
		{
			// Half the visible width of the orthographic view: size 5 on a 1920x1080 screen gives
			// about 8.9 units. Removal happens 9 units past the left edge or 100 units past the
			// right edge.
			float cameraDivided = Camera.main.orthographicSize * Screen.width / Screen.height;
			if (transform.position.x < Camera.main.transform.position.x - (cameraDivided + 9f) || transform.position.x > Camera.main.transform.position.x + (cameraDivided + 100f))
			{
				Destroy(gameObject);
				switch (name)
				{
				case "enemy_4":
					GameInfoController.control.GameLevelControllerRef.GetComponent<GameLevelController>().spikesOnGroundSpawned = false;
					break;
				case "enemy_20":
					GameInfoController.control.GameLevelControllerRef.GetComponent<GameLevelController>().spikeWallSpawned = false;
					break;
				case "enemy_23":
					GameInfoController.control.GameLevelControllerRef.GetComponent<GameLevelController>().carSpawned = false;
					break;
				case "enemy_24":
					GameInfoController.control.GameLevelControllerRef.GetComponent<GameLevelController>().whaleSpawned = false;
					break;
				case "enemy_28":
					GameInfoController.control.GameLevelControllerRef.GetComponent<GameLevelController>().tankSpawned = false;
					break;
				case "enemy_34":
					GameInfoController.control.GameLevelControllerRef.GetComponent<GameLevelController>().red_baron_spawned = false;
					break;
				}
			}
		}
		StartCoroutine(slowUpdate());
	}
}
