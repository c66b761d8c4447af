/*
 * On spawn, sets the audio volume to 1 only if the player unit exists and is moving faster than
 * 60; otherwise the audio stays muted.
 */
using UnityEngine;

public class enemy_27Script : MonoBehaviour
{

	AudioSource aud;
    public SpriteRenderer nobloodsprite, bloodsprite;
	// Use this for initialization
	void Start ()
	{
		aud = GetComponent<AudioSource> ();
		aud.volume = 0f;
		if (GameInfoController.control.unit != null) {
			if (GameInfoController.control.unit.GetComponent<UnitScript> ().rb.velocity.magnitude > 60f) {
				aud.volume = 1f;
			} else {
				aud.volume = 0f;
			}
		} else {
			aud.volume = 0f;
		}
	}
}
