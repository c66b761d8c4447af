/*
 * On spawn, mutes its AudioSource and sets full volume only when the unit exists and its speed is
 * above 60.
 */
using UnityEngine;

public class Enemy_22Script : MonoBehaviour
{
    private AudioSource aud;
    void Start()
    {
        aud = GetComponent<AudioSource>();
        aud.volume = 0;

        

        if (GameInfoController.control.unit != null)
        {
            if (GameInfoController.control.unit.GetComponent<UnitScript>().rb.velocity.magnitude > 60)
            {
                aud.volume = 1;
            }
            else
            {
                aud.volume = 0;
            }

        }



    }

   
}
