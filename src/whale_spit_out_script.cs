/*
 * Passes auto_spit_out on to the Enemy_24Script of its parent, forcing the shot.
 */
using UnityEngine;

public class whale_spit_out_script : MonoBehaviour
{
    public void auto_spit_out()
    {
        gameObject.transform.parent.GetComponent<Enemy_24Script>().auto_spit_out();  
    }
}
