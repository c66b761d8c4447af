using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the overlay images that HiResScreenShots copies into the screenshot.
/// </summary>
public class Screenshot_Script : MonoBehaviour {

	public Image screenshot_overlay;
	public Image overlay;
}
