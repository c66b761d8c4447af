using UnityEngine;
using System.Collections;

/// <summary>
/// Returns a pooled object to the pool by deactivating it after a delay.
/// </summary>
public class Disabler : MonoBehaviour {

	public void Disable_Timer (float time) {
		StartCoroutine (Disable_After (time));
	}

	IEnumerator Disable_After (float time) {
		yield return new WaitForSeconds (time);
		gameObject.SetActive (false);
	}
}
