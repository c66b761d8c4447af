/*
 * Deactivates rather than destroys the GameObject once it falls howFar units behind the left edge
 * of the main camera view.
 */
using UnityEngine;
public class ItemDisabler : MonoBehaviour
{
	public float howFar;

	private void Update()
	{
		if (Camera.main != null)
		{
			float cameraDivided = Camera.main.orthographicSize * Screen.width / Screen.height;
			if (transform.position.x < Camera.main.transform.position.x - (cameraDivided + howFar))
			{
				gameObject.SetActive(false);
			}
		}
	}
}
