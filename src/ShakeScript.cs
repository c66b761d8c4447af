/*
 * Singleton that eases its transform's local position toward a random offset scaled by a clamped
 * magnitude. Each shakeNewScript call moves it one frame's step.
 */
using UnityEngine;

public class ShakeScript : MonoBehaviour {

    public static ShakeScript control;

    private float max_shake;    


	void Awake () 
    {
        if(control == null)
        {
            control = this;

            max_shake = 0.2f;
        }
        else if(control != this)
        {
            Destroy(gameObject);
        }
	}  
	
	public void shakeNewScript (float mag)
    {
        if(mag > max_shake)
        {
            mag = max_shake;
        }



        // At the 0.2 cap, each axis targets an offset from 0.6 to 2.0.
        float x = Random.Range(3f, 10f);
        float y = Random.Range(3f, 10f);

        x = x * mag;
        y = y * mag;

        transform.localPosition = new Vector2(Mathf.Lerp(transform.localPosition.x, x, Time.deltaTime * 25f), Mathf.Lerp(transform.localPosition.y, y, Time.deltaTime * 25f));

    }
}
