/*
 * Draws a tongue line from the mouth to the unit each frame and acts on the unit's distance from
 * this object. If the unit is far away, or the game is over, the line, the spring and this script
 * are turned off. If the unit comes within reach, it is swallowed: the game ends, the unit is
 * hidden, the camera follows this object and an animation plays.
 */
using UnityEngine;

public class enemy_3Script : MonoBehaviour {
    private LineRenderer _lr;

    public GameObject unit;
    public GameObject mouthPos;
    private bool _unitSwallowed;
    private float dist;

    void Start () {
        _lr = GetComponent<LineRenderer>();      
    }
	
	// Update is called once per frame
	void Update () {
        // Once the unit is swallowed, nothing below runs again, so the animation started in
        // EatAlive plays without the tongue being redrawn or tested.
        if(!_unitSwallowed){ 
            // Both ends are set to z = 0 so the line stays in the 2D plane; if the unit is gone,
            // end 1 keeps its last position.
            _lr.SetPosition(0, new Vector3(mouthPos.transform.position.x, mouthPos.transform.position.y, 0));
            if (unit != null) {
                _lr.SetPosition(1, new Vector3(unit.transform.position.x, unit.transform.position.y, 0));
            }
            if (!_lr.enabled) {
                _lr.enabled = true;
            }


            // Without a unit there is no distance to act on.
            if (unit == null) {
                return;
            }
            dist = Vector2.Distance(unit.transform.position, gameObject.transform.position);
            
            //if it's too far away
            if (dist > 20 && !GameInfoController.control.gameOver){
                DisconnectTounge();
            }
            else if(dist < 0.7f){
                EatAlive();
            }
            else if (GameInfoController.control.gameOver) {
                DisconnectTounge();
            }
        }
        
    }

    /// <summary>
    /// Disabling this script stops Update, so the tongue is not redrawn.
    /// </summary>
    void DisconnectTounge(){
        _lr.enabled = false;
        GetComponent<SpringJoint2D>().enabled = false;
        GetComponent<enemy_3Script>().enabled = false;
    }

    void EatAlive(){



        GameInfoController.control.gameOver = true;
        //animate unit to enter mouth
        unit.GetComponent<UnitScript>().turnOffLineAndCircle();
        unit.GetComponent<Rigidbody2D>().isKinematic = true;
        unit.GetComponent<UnitScript>().unitSpriteRenderer.sprite = null;
        _lr.enabled = false;
        GameInfoController.control.cameraFollowRef.moveCameraToTheLeft = 0;


        GameInfoController.control.cameraFollowRef.objectToFollow = gameObject;
        //follow mouth
        
        GetComponent<Animator>().enabled = true;
        GetComponent<Animator>().Play("enemy3Animation", -1, 0);
        GetComponent<Animator>().speed = 1;

        
        
        _unitSwallowed = true;
    }
}
