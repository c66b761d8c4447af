/*
 * On spawn, sets the enemy's horizontal velocity to a random 20 to 90 percent of the player's and
 * its vertical velocity to zero.
 */
using UnityEngine;

public class Enemy_32Script : MonoBehaviour
{

	Rigidbody2D myrb;

	// Use this for initialization
	void Start ()
	{
		myrb = GetComponent<Rigidbody2D> ();
		myrb.velocity = new Vector2 (GameInfoController.control.unitScriptRef.rb.velocity.x * Random.Range (0.2f, 0.9f), 0f);
	}
}
