using UnityEngine;
public class ItemDeleterPureDistance : MonoBehaviour
{
	/// <summary>
	/// Checked every frame: removes the object once it is more than 20 units from the camera on
	/// either axis.
	/// </summary>
	private void Update()
	{
		if ((bool)Camera.main && (base.transform.position.x < Camera.main.transform.position.x - 20f || base.transform.position.x > Camera.main.transform.position.x + 20f || base.transform.position.y < Camera.main.transform.position.y - 20f || base.transform.position.y > Camera.main.transform.position.y + 20f))
		{
			Object.Destroy(base.gameObject);
			if (base.name == "enemy_8")
			{
				// Clears the flag so another enemy_8 may spawn.
				GameInfoController.control.GameLevelControllerRef.GetComponent<GameLevelController>().aeroplaneSpawned = false;
			}
		}
	}
}
