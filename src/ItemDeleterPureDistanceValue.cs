/*
 * Once a second, destroys the GameObject when it is more than distance units from the main camera
 * along x or y. For enemy_16, enemy_6 or enemy_29 it first clears the matching spawned flag. The
 * check repeats by starting a new coroutine each time.
 */
using System.Collections;
using UnityEngine;
public class ItemDeleterPureDistanceValue : MonoBehaviour
{
	public float distance;

	private void Start()
	{
		StartCoroutine(slowUpdate());
	}

	private IEnumerator slowUpdate()
	{
		yield return new WaitForSeconds(1f);
		if (Camera.main != null && (transform.position.x < Camera.main.transform.position.x - distance || transform.position.x > Camera.main.transform.position.x + distance || transform.position.y < Camera.main.transform.position.y - distance || transform.position.y > Camera.main.transform.position.y + distance))
		{
			if (name == "enemy_16")
			{
				GameInfoController.control.GameLevelControllerRef.GetComponent<GameLevelController>().realUfoSpawned = false;
			}
			else if (name == "enemy_6")
			{
				GameInfoController.control.GameLevelControllerRef.GetComponent<GameLevelController>().griffinSpawned = false;
			}
			else if (name == "enemy_29")
			{
				GameInfoController.control.GameLevelControllerRef.GetComponent<GameLevelController>().big_meteorite_spawned = false;
			}
			Destroy(gameObject);
		}
		StartCoroutine(slowUpdate());
	}
}
