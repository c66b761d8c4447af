using UnityEngine;

/// <summary>
/// Share helper of the screenshot: it reports its events to eventReceiver.
/// </summary>
public class Diffusion : MonoBehaviour {

	public GameObject eventReceiver;
}
