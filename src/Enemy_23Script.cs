/*
 * Launches the car at 1.1 times the unit's horizontal speed, with its explosions and driver
 * hidden.
 */
using UnityEngine;

//This is the passenger car enemy
public class Enemy_23Script : MonoBehaviour
{
    public GameObject explosions;
    public GameObject carGuy;
    void Start()                   
    {
        carGuy.SetActive(false);
        explosions.SetActive(false);

        GetComponent<Rigidbody2D>().velocity = new Vector2 (GameInfoController.control.unitScriptRef.rb.velocity.x * 1.1f, 0);
    }

    public void activateCarGuy()
    {
        carGuy.SetActive(true);
        // The driver gets 88% of the unit's velocity and its spin reversed, then is unparented so
        // it moves on its own.
        carGuy.GetComponent<Rigidbody2D>().velocity = GameInfoController.control.unitScriptRef.rb.velocity * 0.88f;
        carGuy.GetComponent<Rigidbody2D>().angularVelocity = -GameInfoController.control.unitScriptRef.rb.angularVelocity ;
        carGuy.transform.SetParent(null);
    }
}
