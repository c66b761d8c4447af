using UnityEngine;

/// <summary>
/// The credits page of the settings menu.
/// </summary>
public class Credits_Window : MonoBehaviour {

	public void On_Every_Start () {
		// Filled in by the settings issue (the credits page).
	}
}
