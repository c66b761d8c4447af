using UnityEngine;
using System.Collections;
public class cannon_8LaserScript : MonoBehaviour {
 private LineRenderer _lr;
 Transform turretend;
 void Start(){
 _lr = GetComponent<LineRenderer>();
 turretend = GetComponent<CannonScript>().turretEnd.transform;
_lr.sortingLayerName = "unit";
// Drawn just below the unit within its layer.
_lr.sortingOrder = -1;
 StartCoroutine(Deleter());//Calling the 'Deleter' IEnumerator
 _lr.enabled = true;
 }
 void Update(){
     if(GameInfoController.control.unitScriptRef.allowedToControl) {
        //Animate the texture
        _lr.material.SetTextureOffset("_MainTex", new Vector2(-Time.timeSinceLevelLoad*2,0));

        //Update the Source and Destination of the line so that it remains as a link between the turret end and the unit
            _lr.SetPosition(0, turretend.position);
            _lr.SetPosition(1,GameInfoController.control.unit.transform.position);
    } else {
        _lr.enabled = false;
    }
 }
 IEnumerator Deleter() {
     yield return new WaitForSeconds(1);
     _lr.enabled = false;
        // Lets the cannon be removed only once the beam has run for one second, whether or not
        // control was lost earlier.
        gameObject.GetComponent<CannonScript>().allowed_to_be_destroyed = true;
 }
 
}
