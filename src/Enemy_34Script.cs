/*
 * An enemy that on spawn moves along the player's track: if it starts right of the camera it moves
 * 10 units per second slower than the player, and if it starts left it moves 3.5 faster. Once
 * Start_Ground_Col_Checker is called, it blocks ItemDeleter from removing it and polls its height.
 * While above y 2 it drags the player at its own velocity. On dropping below y 2 it ends the game
 * with explosions, blood, debris and a 50-cash icon, then deactivates itself.
 */
using UnityEngine;
using System.Collections;

public class Enemy_34Script : MonoBehaviour {

    public BoxCollider2D[] col;
    public GameObject sprite, eyes, black_baron_debree;

	// Use this for initialization
	void Start () {
        eyes.SetActive(false);
		if (transform.position.x > Camera.main.transform.position.x) {
            GetComponent<Rigidbody2D>().velocity = new Vector2(GameInfoController.control.unitScriptRef.rb.velocity.x - 10f, 0f);
		} else {
            GetComponent<Rigidbody2D>().velocity = new Vector2(GameInfoController.control.unitScriptRef.rb.velocity.x + 3.5f, 0f);
		}
	}

    public void Start_Ground_Col_Checker() {
        StartCoroutine(Ground_Col_Checker());
        // Keeps ItemDeleter from removing the object while the crash check is pending.
        GetComponent<ItemDeleter>().allowedToBeDestroyed = false;
    }

    /// <summary>
    /// Polls by restarting itself every 0.01 s until the height drops below 2. Each pass copies
    /// this body's velocity onto the player so the two fall together.
    /// </summary>
    IEnumerator Ground_Col_Checker () {
        yield return new WaitForSeconds(0.01f);
        if (transform.position.y < 2) {
            // A kinematic body freezes in place at the point of impact.
            GetComponent<Rigidbody2D>().isKinematic = true;
            AudioController.control.Play_Big_Explosion_Sound();

            GameObject expl = (GameObject)Instantiate(GameInfoController.control.unitScriptRef.explosionFab, new Vector2(transform.position.x, 1.5f), Quaternion.identity);
            Destroy(expl, 1f);

            GameInfoController.control.unitScriptRef.dead = true;
            GameInfoController.control.unitScriptRef.wasItABloodyEnd = true;
            GameInfoController.control.gameOver = true;

            GameInfoController.control.unit.transform.SetParent(null);
            GameInfoController.control.unit.GetComponent<UnitScript>().unitSpriteRenderer.enabled = false;
            // The player is unparented, hidden and snapped to ground level y 0; both explosions
            // spawn at y 1.5 and are destroyed after 1 s.
            GameInfoController.control.unit.transform.position = new Vector2((GameInfoController.control.unit.transform.position.x), 0f);
            GameInfoController.control.unitScriptRef.ActivateBloodOnGround(true, false);

            GameObject expl2 = (GameObject)Instantiate(GameInfoController.control.unitScriptRef.explosionFab, new Vector2(GameInfoController.control.unit.transform.position.x, 1.5f), Quaternion.identity);
            Destroy(expl2, 1f);

            GameObject debree = (GameObject)Instantiate(black_baron_debree, new Vector2(transform.position.x, 0f), Quaternion.identity);

            // Deactivating the object also stops any of its running coroutines.
            gameObject.SetActive(false);

            GameInfoController.control.unitScriptRef.Add_Plus_Cash_Icon(50, GameInfoController.control.unit.transform.position);

        } else {
            GameInfoController.control.unitScriptRef.rb.velocity = GetComponent<Rigidbody2D>().velocity;
            StartCoroutine(Ground_Col_Checker());
        }
    }
}
