using UnityEngine;
/// <summary>
/// Deactivates rather than destroys objects that fall howFar behind the view's left edge; nothing
/// here reactivates them.
/// </summary>
public class ItemDisabler : MonoBehaviour
{
	public float howFar;

	private void Update()
	{
		if ((bool)Camera.main)
		{
			float cameraDivided = Camera.main.orthographicSize * (float)Screen.width / (float)Screen.height;
			if (base.transform.position.x < Camera.main.transform.position.x - (cameraDivided + howFar))
			{
				base.gameObject.SetActive(false);
			}
		}
	}
}
