/*
 * Sets the flyby volume once at start: full volume if the player unit has a rigidbody moving
 * faster than 60 units per second, otherwise silent.
 */
using UnityEngine;

public class FlybySound : MonoBehaviour {
	
	private AudioSource aud;
	
	
	// Use this for initialization
	void Start () {
		aud = GetComponent<AudioSource>();
		
		if (GameInfoController.control.unit != null
			&& GameInfoController.control.unit.GetComponent<UnitScript>().rb != null
			&& GameInfoController.control.unit.GetComponent<UnitScript> ().rb.velocity.magnitude > 60.0f) {
			aud.volume = 1.0f;
		} else {
			aud.volume = 0.0f;
		}
	}

	

}
