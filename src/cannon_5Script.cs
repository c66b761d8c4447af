/*
 * Runs a giant slingshot launch. Shortly after the scene starts, the unit is hinged to a string
 * connector. Touch drags that connector inside a fixed box while a power bar animates. On release
 * the connector is freed to its spring, and after a short delay its velocity, scaled by the bar
 * strength, is handed to the unit. MouseUp waits until delayStart has created unitjoint, and
 * hasShot limits each instance to one launch.
 */
using System.Collections;
using UnityEngine;

public class cannon_5Script : MonoBehaviour {

    public GameObject topToBowPos;
    public GameObject bottomToBowPos;
    public GameObject stringsConnectorPos;
    public LineRenderer topstring;
    public LineRenderer bottomstring;
    bool hasShot;
    public GameObject stringHolder1Pos;
    public GameObject stringHolder2Pos;
    /// <summary>
    /// Added to stringsConnectorPos in delayStart and null until then, which keeps MouseUp from
    /// firing; delayDetach disables it to free the unit.
    /// </summary>
    HingeJoint2D unitjoint;
    public GameObject powerPointPos;
    /// <summary>
    /// World point where the grip sound last played; it starts at the origin, so the first sound
    /// needs a drag more than 3 units from (0, 0).
    /// </summary>
    Vector2 moveSound;
    public GameObject textBubble;
    public GameObject powerBar;
    public RectTransform powerBarMaskStrengthRef;
    /// <summary>
    /// False while the pre-game message window is up, so MouseHold and MouseUp ignore touches until
    /// the window is seen closed.
    /// </summary>
    bool allowed_to_shoot = true;
    float _strength;
    public SpriteRenderer front_wood_piece;
    // Use this for initialization
    void Start () {
        // Hides the bar and rewinds its animation to normalized time 0, so it starts from the
        // beginning when MouseDown first shows it.
        powerBar.SetActive(false);
        powerBar.GetComponent<Animator>().Play("cannon1BarAnimation", -1, 0);
        powerBar.GetComponent<Animator>().speed = 1f;

        bottomstring.sortingLayerName = "unit";

        StartCoroutine(delayStart());
        StartCoroutine(slowUpdate());

        GameInfoController.control.list_of_hit_items.Add(37);

        //for zooming--------------------------------------------- start
        if (Camera.main.aspect >= 1.7f)
        {
            // Both wide branches use size 5.3 with the follow height at 3.3, so 16:9 (about 1.78)
            // and 3:2 (1.5) look the same, while 4:3 (about 1.33) gets size 7 and height 4.6; the
            // follow camera is moved at once to the new height.
            Camera.main.orthographicSize = 5.3f;
            GameInfoController.control.cameraFollowRef.originalYpos = 3.3f;
            GameInfoController.control.cameraFollowRef.transform.position = new Vector2(Camera.main.transform.position.x, GameInfoController.control.cameraFollowRef.originalYpos);
        }
        else if (Camera.main.aspect >= 1.5f)
        {
            Camera.main.orthographicSize = 5.3f;
            GameInfoController.control.cameraFollowRef.originalYpos = 3.3f;
            GameInfoController.control.cameraFollowRef.transform.position = new Vector2(Camera.main.transform.position.x, GameInfoController.control.cameraFollowRef.originalYpos);
        }
        else
        {
            Camera.main.orthographicSize = 7f;
            GameInfoController.control.cameraFollowRef.originalYpos = 4.6f;
            GameInfoController.control.cameraFollowRef.transform.position = new Vector2(Camera.main.transform.position.x, GameInfoController.control.cameraFollowRef.originalYpos);
        }
        //for zooming--------------------------------------------- end
    }

    IEnumerator slowUpdate()
    {
        // Rechecks every 2 seconds by starting a fresh copy of itself and destroys the launcher
        // once the unit passes x 20; without a main camera that round's check is skipped.
        yield return new WaitForSeconds(2);
        if (Camera.main != null)
            if (GameInfoController.control.unit.transform.position.x > 20f)
            {
                Destroy(gameObject);
                yield break;
            }
        StartCoroutine(slowUpdate());
    }

    IEnumerator delayStart()
    {
        yield return new WaitForSeconds(0.2f);

        // These locks stay until delayDetach gives them back after launch.
        GameInfoController.control.unitScriptRef.allowedToControl = false;
        GameInfoController.control.unitScriptRef.allowedToShootWithGun = false;
        GameInfoController.control.GUIScriptRef.allowedToUseGoodies = false;
        GameInfoController.control.unitScriptRef.allowedToCollideGround = false;
        GameInfoController.control.unitScriptRef.allowedToSmoothGravity = false;

        GameInfoController.control.unit.SetActive(true);
        GameInfoController.control.unit.transform.position = new Vector3(7, 3.6f, -3f);
        unitjoint = stringsConnectorPos.AddComponent<HingeJoint2D>();
        unitjoint.connectedBody = GameInfoController.control.unitScriptRef.rb;
        unitjoint.anchor = new Vector2(0.5f, 0.5f);

        // No gravity and an angular drag of 500 keep the hanging unit still; delayDetach puts mass
        // back to 4 and restores drag and gravity.
        GameInfoController.control.unitScriptRef.rb.angularVelocity = 0;
        GameInfoController.control.unitScriptRef.rb.angularDrag = 500f;
        GameInfoController.control.unitScriptRef.rb.gravityScale = 0f;

        //Changes Unit weight when using giant slignshot
        GameInfoController.control.unitScriptRef.rb.mass = 0.03f;

        // Read here and again in MouseUp, so a power setting changed before release still applies.
        stringsConnectorPos.GetComponent<SpringJoint2D>().frequency = GameInfoController.control.giant_slingshot_power;

        topstring.sortingLayerName = "unit";
        bottomstring.sortingLayerName = "unit";

        topstring.sortingOrder = -10;
        bottomstring.sortingOrder = -10;

        hasShot = false;

        allowed_to_shoot = true;
        if (GameInfoController.control.GUIScriptRef.message_before_game_window.activeSelf)
        {
            allowed_to_shoot = false;
        }
        yield return new WaitForSeconds(2);

        // In the automatic modes a shot is simulated about 2.2 seconds in, at a fixed screen
        // point. delayDetach waits at least a frame before reading _strength, so pinning it to 1
        // after MouseUp still takes effect.
        if (GameInfoController.control.automatic_cash_collecting || GameInfoController.control.automatic_cannon_shooting_at_100_percent)
        {
            MouseHold(new Vector2(-172.8f, 98.6f));
            MouseUp(new Vector2(-172.8f, 98.6f));
            _strength = 1f;
        }
        
    }
	
	// Update is called once per frame
	void Update () {
        // The strings are redrawn each frame so they follow the connector while dragged and after
        // release.
        topstring.SetPosition(0, topToBowPos.transform.position);
        topstring.SetPosition(1, stringHolder2Pos.transform.position);

        bottomstring.SetPosition(0, bottomToBowPos.transform.position);
        bottomstring.SetPosition(1, stringHolder1Pos.transform.position);

        // Only the first touch is read, and Moved and Stationary both count as holding.
        if (!GameInfoController.control.fade.gameObject.activeSelf)
        {
            if (Input.touchCount > 0)
            {
                if (Input.GetTouch(0).phase == TouchPhase.Began)
                {
                    MouseDown(Input.GetTouch(0).position);
                }
                if (Input.GetTouch(0).phase == TouchPhase.Moved
                        || Input.GetTouch(0).phase == TouchPhase.Stationary)
                {
                    MouseHold(Input.GetTouch(0).position);
                }
                if (Input.GetTouch(0).phase == TouchPhase.Ended)
                {
                    MouseUp(Input.GetTouch(0).position);
                }
            }
        }
    }
    /// <summary>
    /// The hint bubble hides only when the touch is accepted, that is, when the pre-game message is
    /// not showing.
    /// </summary>
    void MouseDown(Vector3 pos)
    {
        if (!GameInfoController.control.GUIScriptRef.message_before_game_window.activeSelf)
        {
            if (!powerBar.activeSelf)
            {
                powerBar.SetActive(true);
                powerBar.GetComponent<Animator>().enabled = true;
            }
            allowed_to_shoot = true;
        }
        else
        {
            allowed_to_shoot = false;
        }

        if (allowed_to_shoot)
        {
            textBubble.SetActive(false);
        }

    }
    /// <summary>
    /// Clamps each axis on its own to x -2.5..7 and y 0..7: a finger at (9, -1) puts the connector
    /// at (7, 0), while (3, 4) is used as is.
    /// </summary>
    void MouseHold(Vector3 pos)
    {
        if (!hasShot && allowed_to_shoot)
        {
            Vector2 playerPoint = Camera.main.ScreenToWorldPoint(pos);
            
            //set position for X axis
            if (playerPoint.x > -2.5f && playerPoint.x < 7f)
            {
                stringsConnectorPos.transform.position = new Vector2(playerPoint.x, stringsConnectorPos.transform.position.y);
                GameInfoController.control.unit.transform.localRotation = Quaternion.AngleAxis(90, Vector3.forward);
            }
            else if (playerPoint.x > -2.5f)
            {
                stringsConnectorPos.transform.position = new Vector2(7, stringsConnectorPos.transform.position.y);
                GameInfoController.control.unit.transform.localRotation = Quaternion.AngleAxis(90, Vector3.forward);
            }
            else if (playerPoint.x < 7f)
            {
                stringsConnectorPos.transform.position = new Vector2(-2.5f, stringsConnectorPos.transform.position.y);
                GameInfoController.control.unit.transform.localRotation = Quaternion.AngleAxis(90, Vector3.forward);
            }

            //set position for Y axis
            if (playerPoint.y > 0 && playerPoint.y < 7f)
            {
                stringsConnectorPos.transform.position = new Vector2(stringsConnectorPos.transform.position.x, playerPoint.y);
                GameInfoController.control.unit.transform.localRotation = Quaternion.AngleAxis(90, Vector3.forward);
            }
            else if (playerPoint.y > 0)
            {
                stringsConnectorPos.transform.position = new Vector2(stringsConnectorPos.transform.position.x, 7f);
                GameInfoController.control.unit.transform.localRotation = Quaternion.AngleAxis(90, Vector3.forward);
            }
            else if (playerPoint.y < 7f)
            {
                stringsConnectorPos.transform.position = new Vector2(stringsConnectorPos.transform.position.x, 0);
                GameInfoController.control.unit.transform.localRotation = Quaternion.AngleAxis(90, Vector3.forward);
            }

            //make pull sound
            if (moveSound != playerPoint)
            {
                // Plays with a random pitch only once the finger is more than 3 units from where
                // it last played, so small drags stay silent.
                float str = Vector3.Distance(moveSound, playerPoint);
                if (str > 3)
                {
                    GameInfoController.control.unitScriptRef.unit_soundsource.pitch = Random.Range(0.9f, 1.1f);
                    GameInfoController.control.unitScriptRef.unit_soundsource.PlayOneShot(AudioController.control.bowGripSound);
                    moveSound = playerPoint;
                }

            }
        }
    }
    /// <summary>
    /// Strength is |mask height| × 0.05 × 0.2: a height of 100 gives 1, 50 gives 0.5, and heights
    /// above 98 also unlock both achievements. Automatic and test modes use 1.
    /// </summary>
    void MouseUp(Vector3 pos)
    {
        if (!hasShot && allowed_to_shoot && unitjoint != null)
        {
            powerBar.GetComponent<Animator>().enabled = false;

            if (!GameInfoController.control.automatic_shooting_gun_for_testing
                && !GameInfoController.control.automatic_jetpack_testing
                && !GameInfoController.control.automatic_cash_collecting
                && !GameInfoController.control.automatic_cannon_shooting_at_100_percent)
            {
                _strength = Mathf.Abs(powerBarMaskStrengthRef.rect.height * 0.05f) * 0.2f;

                //achivement unlocked
                if (Mathf.Abs(powerBarMaskStrengthRef.rect.height) > 98)
                {
                    Social_Controller.control.Use_Giant_Slingshot_Achiv();
                    Social_Controller.control.Perfect_Cannon_Shot_Achiv();
                }
            }
            else
            {
                _strength = 1f;
            }

            //update giant slingshot power from user settings
            stringsConnectorPos.GetComponent<SpringJoint2D>().frequency = GameInfoController.control.giant_slingshot_power;

            powerBar.GetComponent<Animator>().enabled = false;

            //Stop background
            if (GameInfoController.control.music_activated)
            {
                GameInfoController.control.Set_Music();
            }
            GameInfoController.control.unitScriptRef.rb.angularVelocity = 0;
            GameInfoController.control.unitScriptRef.rb.angularDrag = 500f;

            // The follow height comes back from rememberOriginalYPos rather than the value Start
            // set.
            GameInfoController.control.cameraFollowRef.GetComponent<CameraFollow>().objectToFollow = GameInfoController.control.unit;
            GameInfoController.control.cameraFollowRef.originalYpos = GameInfoController.control.cameraFollowRef.rememberOriginalYPos;
            GameInfoController.control.unitScriptRef.ChangeRandomHitSprite();

            // Non-kinematic hands the connector to physics and its spring with the unit still
            // hinged on; hasShot then blocks further drags and releases.
            stringsConnectorPos.GetComponent<Rigidbody2D>().isKinematic = false;
            hasShot = true;

            GameInfoController.control.unitScriptRef.On_Cannon_Shoot();
            StartCoroutine(delayDetach());
        }
        // The flag is restored even after a launch, whenever the message window is closed.
        if (!GameInfoController.control.GUIScriptRef.message_before_game_window.activeSelf)
        {
            allowed_to_shoot = true;
        }
    }

    /// <summary>
    /// The end-of-frame wait plus 0.05 s lets physics give the freed connector a spring velocity
    /// before it is scaled and copied to the unit. For example, (20, 8) at strength 0.5 launches
    /// the unit at (10, 4).
    /// </summary>
    IEnumerator delayDetach()
    {
        yield return new WaitForEndOfFrame();
        yield return new WaitForSeconds(0.05f);
        stringsConnectorPos.GetComponent<Rigidbody2D>().velocity = new Vector2(stringsConnectorPos.GetComponent<Rigidbody2D>().velocity.x * _strength, stringsConnectorPos.GetComponent<Rigidbody2D>().velocity.y * _strength);
        unitjoint.enabled = false;
        GameInfoController.control.unitScriptRef.rb.velocity = stringsConnectorPos.GetComponent<Rigidbody2D>().velocity;

        //Bring mass back up or it will cause glitches while unit is flying around
        GameInfoController.control.unitScriptRef.rb.mass = 4f;

        GameInfoController.control.unitScriptRef.allowedToControl = true;
        GameInfoController.control.unitScriptRef.allowedToShootWithGun = true;
        GameInfoController.control.GUIScriptRef.allowedToUseGoodies = true;
        GameInfoController.control.unitScriptRef.allowedToCollideGround = true;
        GameInfoController.control.unitScriptRef.allowedToSmoothGravity = true;

        // Zero drag and a torque of -600 set the unit spinning clockwise, and gravity returns to
        // the controller's unit value.
        GameInfoController.control.unitScriptRef.rb.angularDrag = 0f;
        GameInfoController.control.unitScriptRef.rb.AddTorque(-600);
        GameInfoController.control.unitScriptRef.rb.gravityScale = GameInfoController.control.unit_gravity;

        AudioController.control.Play_Launch_Cannon_Sound();
        //change Order
        front_wood_piece.sortingOrder = -4;
    }
}
