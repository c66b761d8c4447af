using UnityEngine;
/// <summary>
/// Removes objects more than howFar behind the view's left edge or 100 units past its right edge,
/// every frame.
/// </summary>
public class ItemDeleterWithValue : MonoBehaviour
{
	public float howFar;

	private void Update()
	{
		if ((bool)Camera.main)
		{
			// Half the visible width, e.g. size 5 at 16:9 gives about 8.9 units.
			float cameraDivided = Camera.main.orthographicSize * (float)Screen.width / (float)Screen.height;
			if (base.transform.position.x < Camera.main.transform.position.x - (cameraDivided + howFar) || base.transform.position.x > Camera.main.transform.position.x + (cameraDivided + 100f))
			{
				Object.Destroy(base.gameObject);
				if (base.name == "enemy_10")
				{
					GameInfoController.control.GameLevelControllerRef.GetComponent<GameLevelController>().headSquashSpawned = false;
				}
				else if (base.name == "enemy_11")
				{
					GameInfoController.control.GameLevelControllerRef.GetComponent<GameLevelController>().extraCannonSpawned = false;
				}
				else if (base.name == "enemy_14")
				{
					GameInfoController.control.GameLevelControllerRef.GetComponent<GameLevelController>().chainSawSpawned = false;
				}
				else if (base.name == "enemy_28")
				{
					GameInfoController.control.GameLevelControllerRef.GetComponent<GameLevelController>().tankSpawned = false;
				}
			}
		}
	}
}
