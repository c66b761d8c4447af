/*
 * Moves the object directly by (moveX, moveY) on each physics step, bypassing physics; Start sets
 * moveX to 0.2 per step.
 */
using UnityEngine;

public class enemy_8Script : MonoBehaviour {

    public float moveX, moveY;

	void Start () {
        moveX = 0.2f;
    }

    void FixedUpdate()
    {
        transform.position = new Vector2(moveX + transform.position.x, moveY + transform.position.y);
    }
}
