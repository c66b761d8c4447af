using UnityEngine;

public class Enemy_12Script : MonoBehaviour
{
    //Script that controls the cheap paper plane
    float xSpeed;
    /// <summary>
    /// Each plane gets a fixed speed between 0.1 and 0.4 units per physics step.
    /// </summary>
    void Start()
    {
        //Start the speed at a random amount
        xSpeed = Random.Range(0.1f, 0.4f);
    }
    /// <summary>
    /// Moves by a fixed step per FixedUpdate rather than by time, so the speed follows the physics
    /// rate.
    /// </summary>
    void FixedUpdate()
    {
        //Upadate the speed and fly on until it hits something
        transform.position = new Vector2(transform.position.x + xSpeed, transform.position.y);
    }
}
