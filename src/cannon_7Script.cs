/*
 * Runs a turret launcher that fires the unit with an arrow attached. StartCall loads power and
 * turn speed from the shared controller, sets the camera zoom, locks the unit's controls and
 * hinges it to holder3. Update feeds touches to TurretControl, which turns the turret toward the
 * finger and animates a power bar. On release, ShootTurret frees the unit, joins the arrow to it
 * and applies an impulse scaled by the bar. Late_Start fires automatically in the automatic modes,
 * and slowUpdate removes the launcher once the unit passes x 20.
 */
using UnityEngine;
using System.Collections;

public class cannon_7Script : MonoBehaviour
{

    private Vector3 mousePos;
    public GameObject turret;
    public GameObject turretEnd;
    /// <summary>
    /// Overwritten in StartCall from the controller's cannon 7 power.
    /// </summary>
    public float turretStrength;
    /// <summary>
    /// Set to -20 in StartCall, so even an empty bar gives an impulse factor of -20.
    /// </summary>
    public float turretLowestOffSet;
    public float cannon_rotate_speed;
    private bool hasShot;

    /// <summary>
    /// Set in ShootTurret to the unit vector from turretEnd toward fixShootRotationPos.
    /// </summary>
    private Vector2 _turretDirection;
    private bool _aiming;
    /// <summary>
    /// Updated each frame while aiming as |bar mask height| × 0.05, so a height of 100 gives 5;
    /// ShootTurret uses the last frame's value.
    /// </summary>
    private float _strength;

    public Animator anim;
    public GameObject powerBar;
    public RectTransform powerBarMaskStrengthRef;
    RectTransform settingsBTNRect;
    Vector2 _pos1;
    Vector2 _pos1Converted;
    public GameObject textBubble;

    /// <summary>
    /// Lets SetBarAnimation rewind the bar only on the first aiming frame.
    /// </summary>
    bool hasSetBarAnimations;
    HingeJoint2D unitjoint;
    public GameObject holder3;
    public GameObject CameraFollowRef;
    public GameObject fixShootRotationPos;

    public Rigidbody2D arrowRB;

    public bowArrow_Script bowArrow_Script_ref;

    // Use this for initialization
    void Start()
    {
        StartCoroutine(StartCall());
        StartCoroutine(Late_Start());
    }

    IEnumerator Late_Start()
    {
        // By then StartCall's two 0.2 s waits have passed and unitjoint exists for ShootTurret to
        // disable.
        yield return new WaitForSeconds(2);
        if (GameInfoController.control.automatic_cash_collecting || 
            GameInfoController.control.automatic_cannon_shooting_at_100_percent)
        {
            ShootTurret();
        }
    }

    public IEnumerator StartCall()
    {
        yield return new WaitForSeconds(0.2f);
        GameInfoController.control.list_of_hit_items.Add(40);

        GameInfoController.control.unitScriptRef.spearArrowRef = bowArrow_Script_ref;

        turretStrength = GameInfoController.control.cannon_7_shoot_power;
        cannon_rotate_speed = GameInfoController.control.cannon_7_rotate_speed;

        turretLowestOffSet = -20;
        CameraFollowRef = GameObject.Find("CAMERA_MAIN (holder)");

        settingsBTNRect = GameInfoController.control.settings_button_ref.GetComponent<RectTransform>();

        GameInfoController.control.unitScriptRef.rb.AddForce((_turretDirection) * 30, ForceMode2D.Impulse);

        anim = GetComponent<Animator>();
        anim.enabled = false;
        turret.transform.rotation = Quaternion.identity;

        powerBar.SetActive(false);
        powerBar.GetComponent<Animator>().Play("cannon7BarAnimation", -1, 0);
        powerBar.GetComponent<Animator>().speed = 1f;

        //for zooming--------------------------------------------- start
        if (Camera.main.aspect >= 1.7f)
        {
            // A 16:9 screen gets size 6.2 and follow height 4.62, 1.5 up to 1.7 gets 6.9, and
            // narrower screens get 6.79, both at height 5.6.
            Camera.main.orthographicSize = 6.2f;
            GameInfoController.control.cameraFollowRef.originalYpos = 4.62f;
            GameInfoController.control.cameraFollowRef.transform.position = new Vector2(Camera.main.transform.position.x, GameInfoController.control.cameraFollowRef.originalYpos);
        }
        else if (Camera.main.aspect >= 1.5f)
        {
            Camera.main.orthographicSize = 6.9f;
            GameInfoController.control.cameraFollowRef.originalYpos = 5.6f;
            GameInfoController.control.cameraFollowRef.transform.position = new Vector2(Camera.main.transform.position.x, GameInfoController.control.cameraFollowRef.originalYpos);
        }
        else
        {
            Camera.main.orthographicSize = 6.79f;
            GameInfoController.control.cameraFollowRef.originalYpos = 5.6f;
            GameInfoController.control.cameraFollowRef.transform.position = new Vector2(Camera.main.transform.position.x, GameInfoController.control.cameraFollowRef.originalYpos);
        }
        //for zooming--------------------------------------------- end

        yield return new WaitForSeconds(0.2f);

        GameInfoController.control.unitScriptRef.allowedToControl = false;
        GameInfoController.control.unitScriptRef.allowedToShootWithGun = false;
        GameInfoController.control.GUIScriptRef.allowedToUseGoodies = false;
        GameInfoController.control.unitScriptRef.allowedToCollideGround = false;

        // The unit is placed at (7, 3.6) and hinged to holder3 at anchor (0, 2.01), staying there
        // until ShootTurret disables the joint.
        GameInfoController.control.unit.SetActive(true);
        GameInfoController.control.unit.transform.position = new Vector2(7, 3.6f);
        unitjoint = holder3.AddComponent<HingeJoint2D>();
        unitjoint.connectedBody = GameInfoController.control.unitScriptRef.rb;
        unitjoint.anchor = new Vector2(0f, 2.01f);

        StartCoroutine(slowUpdate());
    }
    IEnumerator slowUpdate()
    {
        // Repeats every 2 seconds by restarting itself and destroys the launcher once the unit
        // passes x 20; without a main camera that round is skipped.
        yield return new WaitForSeconds(2);
        if (Camera.main != null)
            if (GameInfoController.control.unit.transform.position.x > 20f)
            {
                Destroy(gameObject);
                yield break;
            }
        StartCoroutine(slowUpdate());
    }

    // Update is called once per frame
    void Update()
    {
        if (!GameInfoController.control.fade.gameObject.activeSelf)
        {
            // Aiming is blocked during the fade, after the shot and while the pre-game message
            // shows.
            if (!hasShot && !GameInfoController.control.GUIScriptRef.message_before_game_window.activeSelf)
            {
                TurretControl();
            }
            if (_aiming && !hasShot)
            {
                _strength = Mathf.Abs(powerBarMaskStrengthRef.rect.height * 0.05f);
            }
        }
    }

    /// <summary>
    /// hasShot is set early so Update stops aiming. The unit's velocity is zeroed so the impulse
    /// alone sets the launch, and the joints to holder3 are disabled before the force.
    /// </summary>
    void ShootTurret()
    {
        if (GameInfoController.control.music_activated)
        {
            GameInfoController.control.Set_Music();
        }

        AudioController.control.Play_Launch_Cannon_Sound();

        _aiming = false;
        hasShot = true;

        GameInfoController.control.unitScriptRef.On_Cannon_Shoot();

        GameInfoController.control.unitScriptRef.rb.velocity = new Vector2(0, 0);
        GameInfoController.control.unitScriptRef.allowedToControl = true;
        GameInfoController.control.unitScriptRef.allowedToShootWithGun = true;
        GameInfoController.control.GUIScriptRef.allowedToUseGoodies = true;
        GameInfoController.control.unitScriptRef.allowedToCollideGround = true;

        holder3.GetComponent<SpringJoint2D>().enabled = false;
        holder3.GetComponent<HingeJoint2D>().enabled = false;
        unitjoint.enabled = false;

        textBubble.SetActive(false);
        _turretDirection = (fixShootRotationPos.transform.position - turretEnd.transform.position).normalized;
        anim.enabled = false;

        //Releases the arrow from shooting position       
        arrowRB.transform.SetParent(null);
        arrowRB.isKinematic = false;
        arrowRB.GetComponent<bowArrow_Script>().enabled = true;

        //create connects arrow to the body with no rotation
        arrowRB.GetComponent<bowArrow_Script>().arrowToUnitJoint = arrowRB.gameObject.AddComponent<HingeJoint2D>();
        arrowRB.GetComponent<bowArrow_Script>().arrowToUnitJoint.connectedBody = GameInfoController.control.unitScriptRef.rb;
        arrowRB.GetComponent<bowArrow_Script>().arrowToUnitJoint.anchor = new Vector2(0f, 0f);
        // Min and max of 0 with useLimits on fix the angle between arrow and unit, so they turn
        // together.
        JointAngleLimits2D currentLimits = arrowRB.GetComponent<bowArrow_Script>().arrowToUnitJoint.limits;
        currentLimits.min = 0f;
        currentLimits.max = 0f;
        arrowRB.GetComponent<bowArrow_Script>().arrowToUnitJoint.limits = currentLimits;
        arrowRB.GetComponent<bowArrow_Script>().arrowToUnitJoint.useLimits = true;

        GameInfoController.control.unitScriptRef.rb.angularVelocity = 0;
        GameInfoController.control.unitScriptRef.rb.angularDrag = 500f;
        arrowRB.angularVelocity = 0;

        arrowRB.GetComponent<bowArrow_Script>().blood.SetActive(true);
        GameInfoController.control.unitScriptRef.ChangeRandomHitSprite();

        powerBar.GetComponent<Animator>().enabled = false;
        GameInfoController.control.cameraFollowRef.originalYpos = GameInfoController.control.cameraFollowRef.rememberOriginalYPos;
        if (!GameInfoController.control.automatic_shooting_gun_for_testing
            && !GameInfoController.control.automatic_jetpack_testing
            && !GameInfoController.control.automatic_cash_collecting
            && !GameInfoController.control.automatic_cannon_shooting_at_100_percent)
        {
            // The factor is -_strength × turretStrength - 20: a full bar (strength 5) with
            // turretStrength 4 gives -40, an empty bar -20. The negative sign sends the unit
            // opposite to _turretDirection.
            GameInfoController.control.unitScriptRef.rb.AddForce((_turretDirection) * (-_strength * turretStrength + turretLowestOffSet), ForceMode2D.Impulse);
        }
        else
        {

            // Automatic and test modes use direction (-0.9, -0.5) and strength 5.03 in place of
            // the bar.
            GameInfoController.control.unitScriptRef.rb.AddForce(new Vector2(-0.9f, -0.5f) * (-5.03f * turretStrength + turretLowestOffSet), ForceMode2D.Impulse);
        }
        CameraFollowRef.GetComponent<CameraFollow>().objectToFollow = GameInfoController.control.unit.gameObject;
        Debug.Log(Mathf.Abs(powerBarMaskStrengthRef.rect.height) + "woohoo 100000%%%%%% shoot");
        if ( Mathf.Abs(powerBarMaskStrengthRef.rect.height) > 98)
        {
            // A bar height above 98, about strength 4.9, earns the reward.
            GameInfoController.control.GameLevelControllerScriptRef.Shot_Cannon_At_100_Percent_So_Give_Reward();
        }

        Debug.Log("str: " + _strength);
        Debug.Log("dir: " + _turretDirection);

    }

    void SetBarAnimation()
    {
        if (!hasSetBarAnimations)
        {
            powerBar.GetComponent<Animator>().Play("cannon7BarAnimation", -1, 0);
            powerBar.GetComponent<Animator>().speed = 1f;
            hasSetBarAnimations = true;
        }
    }

    void TurretControl()
    {
        if (Input.touchCount > 0)
        {
            // A touch whose start lies past the settings button's anchorMin on both viewport axes
            // is ignored.
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                _pos1 = Input.GetTouch(0).position;
                _pos1Converted = Camera.main.ScreenToViewportPoint(_pos1);
                if (_pos1Converted.x > settingsBTNRect.anchorMin.x
                        && _pos1Converted.y > settingsBTNRect.anchorMin.y)
                {
                    //nothing
                }
                else
                {
                    mousePos = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
                    _aiming = true;

                    anim.enabled = true;
                }
            }
            else if (Input.GetTouch(0).phase == TouchPhase.Moved)
            {

                // Moved and Ended test the start point _pos1, so a drag that began in the ignored
                // area stays ignored.
                _pos1Converted = Camera.main.ScreenToViewportPoint(_pos1);
                if (_pos1Converted.x > settingsBTNRect.anchorMin.x
                        && _pos1Converted.y > settingsBTNRect.anchorMin.y)
                {
                    //nothing
                }
                else
                {
                    mousePos = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);

                }
            }
            else if (Input.GetTouch(0).phase == TouchPhase.Ended)
            {
                if (_pos1Converted.x > settingsBTNRect.anchorMin.x
                        && _pos1Converted.y > settingsBTNRect.anchorMin.y)
                {
                    //nothing
                }
                else
                {
                    Debug.Log("release mouse so shoot");

                    //and clicked mouse
                    if (_aiming == true)
                    {

                        ShootTurret();
                    }
                }
            }

        }

        if (_aiming == true)
        {
            powerBar.SetActive(true);
            textBubble.SetActive(false);
            SetBarAnimation();
            powerBar.GetComponent<Animator>().enabled = true;

            // The turret's up axis is aimed at the finger, then turned 70 degrees more about z;
            // Slerp covers deltaTime × rotate speed of the way each frame.
            Quaternion rotation = Quaternion.LookRotation(
            Vector3.forward,
            mousePos - turret.transform.position
            );
            rotation *= Quaternion.Euler(0, 0, 70);
            turret.transform.rotation = Quaternion.Slerp(turret.transform.rotation, rotation, Time.deltaTime * cannon_rotate_speed);
            // These are the cosine and sine of the turret's right-axis angle. A cosine of 0.6 or
            // less snaps it to about 53.1°, and otherwise a sine of -0.25 or less snaps it to
            // about -14.5°, keeping the barrel between those angles.
            float barrelY = Vector3.Dot(Vector3.up, turret.transform.right);
            float barrelX = Vector3.Dot(Vector3.right, turret.transform.right);
            float minBarrelX = 0.6f;
            float minBarrelY = -0.25f;
            if (barrelX <= minBarrelX)
            {
                turret.transform.rotation = Quaternion.AngleAxis(Mathf.Acos(minBarrelX) * Mathf.Rad2Deg, Vector3.forward);
            }
            else if (barrelY <= minBarrelY)
            {
                turret.transform.rotation = Quaternion.AngleAxis(Mathf.Asin(minBarrelY) * Mathf.Rad2Deg, Vector3.forward);
            }
        }
    }

}
