using UnityEngine;

//At times certain sounds while certain characters specials are active are not welcome
//Since this is fantastical of science fiction.
//That is why this script exists, to mute the rocket jr sounds 
public class Enemy_17Script : MonoBehaviour
{
    private AudioSource aud;
    void Start()
    {
        aud = GetComponent<AudioSource>();
        // Silent by default. Only plays when the unit moves faster than 60 as this object starts;
        // the volume is not checked again later.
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
