/*
 * Starts the enemy moving horizontally at 1.04 times the player's horizontal speed, with zero
 * vertical velocity.
 */
using UnityEngine;

public class Enemy_28Script : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
		GetComponent<Rigidbody2D> ().velocity = new Vector2 (GameInfoController.control.unitScriptRef.rb.velocity.x * 1.04f, 0f);
	}
}
