using UnityEngine;

/// <summary>
/// The meteorite. The unit breaks it (UnitScript, "enemy_29"): the colliders go off, the sprite and
/// the particles are detached and small rocks are spawned.
/// </summary>
public class Enemy_29Script : MonoBehaviour {

	public GameObject[] cols;
	public GameObject sprite;
	public GameObject small_rock_fab;
	public GameObject particlesobj;
}
