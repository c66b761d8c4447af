/*
 * Every frame, destroys the GameObject once it is more than 20 units from the main camera on
 * either axis. An enemy_8 also clears the aeroplane spawned flag.
 */
using UnityEngine;
public class ItemDeleterPureDistance : MonoBehaviour
{
	private void Update()
	{
		if (Camera.main != null && (transform.position.x < Camera.main.transform.position.x - 20f || transform.position.x > Camera.main.transform.position.x + 20f || transform.position.y < Camera.main.transform.position.y - 20f || transform.position.y > Camera.main.transform.position.y + 20f))
		{
			Destroy(gameObject);
			if (name == "enemy_8")
			{
				GameInfoController.control.GameLevelControllerRef.GetComponent<GameLevelController>().aeroplaneSpawned = false;
			}
		}
	}
}
