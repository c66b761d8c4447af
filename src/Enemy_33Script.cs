/*
 * Launches the enemy at a random 20 to 90 percent of the player's horizontal speed with zero
 * vertical velocity, and exposes playWingSound to play the wing-flap clip as a one-shot.
 */
using UnityEngine;

public class Enemy_33Script : MonoBehaviour
{

    Rigidbody2D myrb;

	// Use this for initialization
	void Start ()
	{
		myrb = GetComponent<Rigidbody2D> ();
		myrb.velocity = new Vector2 (GameInfoController.control.unitScriptRef.rb.velocity.x * Random.Range(0.2f, 0.9f), 0f);
	}

    public void playWingSound() {
        GetComponent<AudioSource>().PlayOneShot(AudioController.control.birdWignsFlapSound);
    }
}
