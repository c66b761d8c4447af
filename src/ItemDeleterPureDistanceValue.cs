using System.Collections;
using UnityEngine;
/// <summary>
/// Like ItemDeleterPureDistance but checked once a second with a per-object distance limit on both
/// axes.
/// </summary>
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
		// A distance of 0 removes the object on the first check unless it sits exactly at the
		// camera position.
		if ((bool)Camera.main && (base.transform.position.x < Camera.main.transform.position.x - distance || base.transform.position.x > Camera.main.transform.position.x + distance || base.transform.position.y < Camera.main.transform.position.y - distance || base.transform.position.y > Camera.main.transform.position.y + distance))
		{
			// Spawn flags are cleared by object name, so renamed instances will not reset them.
			if (base.name == "enemy_16")
			{
				GameInfoController.control.GameLevelControllerRef.GetComponent<GameLevelController>().realUfoSpawned = false;
			}
			else if (base.name == "enemy_6")
			{
				GameInfoController.control.GameLevelControllerRef.GetComponent<GameLevelController>().griffinSpawned = false;
			}
			else if (base.name == "enemy_29")
			{
				GameInfoController.control.GameLevelControllerRef.GetComponent<GameLevelController>().big_meteorite_spawned = false;
			}
			Object.Destroy(base.gameObject);
		}
		StartCoroutine(slowUpdate());
	}
}
