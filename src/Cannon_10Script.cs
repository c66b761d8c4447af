/*
 * Runs a touch-aimed launcher that fires the player unit out of a rotating barrel. StartCall
 * frames the camera and hides the power bar. Until the shot, Update passes touches to
 * TurretControl, which turns the barrel toward the finger and shows the power bar, while Update
 * copies the bar's mask height into _strength each frame. Lifting the finger calls ShootTurret, as
 * does Late_Start in the automatic modes; it puts the unit at the muzzle, restores its controls
 * and applies one impulse along the barrel. _hasShot then stops all aiming, and slowUpdate
 * destroys the launcher once the unit is past x = 30.
 */
using UnityEngine;
using System.Collections;

public class Cannon_10Script : MonoBehaviour
{

    Vector3 mousePos;
    /// <summary>
    /// Set when a touch begins and cleared on release, so a release only fires if this component
    /// saw the Began phase of that touch.
    /// </summary>
    bool hasClickedWhileInCannon;
    public GameObject turret;
    public GameObject turretEnd;
    public GameObject secondTurret;
    /// <summary>
    /// Set in ShootTurret and never cleared here, so after the shot Update stops calling
    /// TurretControl and _strength stays fixed.
    /// </summary>
    bool _hasShot;
    Vector2 _turretDirection;
    bool _aiming;
    /// <summary>
    /// Mask height times 0.05: a 100-unit mask height gives 5.
    /// </summary>
    float _strength;
    public float turretStrength;
    /// <summary>
    /// Added to the scaled strength in the impulse; SetCannonStrength sets it to -20, so even zero
    /// strength launches with 20 units of impulse along the barrel.
    /// </summary>
    public float turretLowestOffSet;
    public UnitScript unit;
    public GameObject CameraFollowRef;
    public Animator anim;
    public GameObject powerBar;
    public RectTransform powerBarMaskStrengthRef;
    RectTransform settingsBTNRect;
    /// <summary>
    /// Screen position where the current touch began; _pos1Converted holds the same point in
    /// viewport units, 0 to 1.
    /// </summary>
    Vector2 _pos1;
    Vector2 _pos1Converted;
    bool hasSetBarAnimations;
    public GameObject bubbleHolder;
    /// <summary>
    /// Scales the per-frame Slerp fraction in TurretControl; higher values turn the barrel faster.
    /// </summary>
    public float cannon_rotate_speed;
    /// <summary>
    /// Pivot used both to aim at the finger and to find the direction from the muzzle.
    /// </summary>
    public GameObject turret_actual_center_pos;

    /// <summary>
    /// Reads tuning from GameInfoController, so it overrides any inspector values each time
    /// StartCall runs.
    /// </summary>
    void SetCannonStrength()
    {
        turretStrength = GameInfoController.control.cannon_10_shoot_power;
        cannon_rotate_speed = GameInfoController.control.cannon_10_rotate_speed;
        turretLowestOffSet = -20f;
    }

    /// <summary>
    /// The bar clip restarts from frame 0 only on the first aim; later aims only re-enable the
    /// Animator, so the bar carries on from where it was.
    /// </summary>
    void SetBarAnimation()
    {
        if (!hasSetBarAnimations)
        {
            powerBar.GetComponent<Animator>().Play("cannon10BarAnimation", -1, 0f);
            powerBar.GetComponent<Animator>().speed = 1f;
            hasSetBarAnimations = true;
        }
    }

    void Start()
    {
        StartCall();
        StartCoroutine(slowUpdate());
        StartCoroutine(Late_Start());
    }

    /// <summary>
    /// In the two automatic modes this fires two seconds after start without any touch; ShootTurret
    /// then ignores the bar and uses a fixed direction and strength.
    /// </summary>
    IEnumerator Late_Start()
    {
        yield return new WaitForSeconds(2f);
        if (GameInfoController.control.automatic_cash_collecting || GameInfoController.control.automatic_cannon_shooting_at_100_percent)
        {
            ShootTurret();
        }
    }

    /// <summary>
    /// Polls every two seconds by starting a fresh copy of itself; once the unit is past x = 30 the
    /// launcher is destroyed and the chain stops. If Camera.main is null the check is skipped but
    /// polling goes on.
    /// </summary>
    IEnumerator slowUpdate()
    {
        yield return new WaitForSeconds(2f);
        if (Camera.main != null)
        {
            if (GameInfoController.control.unit.transform.position.x > 30f)
            {
                Destroy(gameObject);
                yield break;
            }
        }
        StartCoroutine(slowUpdate());
    }

    public void StartCall()
    {
        GameInfoController.control.list_of_hit_items.Add(41);
        CameraFollowRef = GameObject.Find("CAMERA_MAIN (holder)");
        unit = GameInfoController.control.unit.GetComponent<UnitScript>();

        settingsBTNRect = GameInfoController.control.settings_button_ref.GetComponent<RectTransform>();

        GameInfoController.control.unitScriptRef.rb = unit.GetComponent<Rigidbody2D>();
        GameInfoController.control.unitScriptRef.rb.AddForce(_turretDirection * 30f, ForceMode2D.Impulse);
        anim = GetComponent<Animator>();
        // The cannon Animator stays off until the first aim enables it in TurretControl.
        anim.enabled = false;
        turret.transform.rotation = Quaternion.identity;
        powerBar.GetComponent<Animator>().enabled = false;
        powerBar.SetActive(false);

        SetCannonStrength();
        // Camera following stays off while aiming; ShootTurret switches it back on.
        GameInfoController.control.cameraFollowRef.enabled = false;

        // Wider screens get a smaller orthographic size: 16:9 (about 1.78) takes the first branch,
        // 3:2 (1.5) the second, and 4:3 (about 1.33) the third.
        if (Camera.main.aspect >= 1.7f)
        {
            Camera.main.orthographicSize = 10.4f;
            GameInfoController.control.cameraFollowRef.originalYpos = 2.2f;
            GameInfoController.control.cameraFollowRef.transform.position = new Vector2(3.2f, 8.9f);
        }
        else if (Camera.main.aspect >= 1.5f)
        {
            Camera.main.orthographicSize = 11.1f;
            GameInfoController.control.cameraFollowRef.originalYpos = 2.2f;
            GameInfoController.control.cameraFollowRef.transform.position = new Vector2(2.8f, 9.7f);
        }
        else
        {
            Camera.main.orthographicSize = 12.4f;
            GameInfoController.control.cameraFollowRef.originalYpos = 2.2f;
            GameInfoController.control.cameraFollowRef.transform.position = new Vector2(2.8f, 9.7f);
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Input and strength sampling are paused while the fade overlay is active.
        if (GameInfoController.control.fade.gameObject.activeSelf != true)
        {
            if (_hasShot != true && GameInfoController.control.GUIScriptRef.message_before_game_window.activeSelf != true)
            {
                TurretControl();
            }
            // Sampled every frame while aiming, so ShootTurret uses the bar height at the moment
            // of release.
            if (_aiming && _hasShot != true)
            {
                _strength = Mathf.Abs(powerBarMaskStrengthRef.rect.height * 0.05f);
            }
        }
    }

    void ShootTurret()
    {
        if (GameInfoController.control.music_activated)
            GameInfoController.control.Set_Music();
        // Clearing the velocity first keeps earlier motion out of the launch.
        GameInfoController.control.unitScriptRef.rb.velocity = new Vector2(0f, 0f);
        GameInfoController.control.unitScriptRef.allowedToControl = true;
        GameInfoController.control.unitScriptRef.allowedToShootWithGun = true;
        GameInfoController.control.GUIScriptRef.allowedToUseGoodies = true;

        bubbleHolder.SetActive(false);

        _hasShot = true;
        GameInfoController.control.cameraFollowRef.enabled = true;
        // The unit keeps its own z and starts at the muzzle, so it leaves from the barrel tip.
        unit.transform.position = new Vector3(turretEnd.transform.position.x, turretEnd.transform.position.y, unit.transform.position.z);
        unit.gameObject.SetActive(true);

        if (
            GameInfoController.control.automatic_shooting_gun_for_testing != true &&
            GameInfoController.control.automatic_jetpack_testing != true &&
            GameInfoController.control.automatic_cash_collecting != true &&
            GameInfoController.control.automatic_cannon_shooting_at_100_percent != true
        )
        {
            // The direction points from the muzzle back toward the centre, and the multiplier is
            // negative, so the impulse pushes the unit outward along the barrel. With _strength 5
            // and turretStrength 10, the multiplier is -5*10 - 20 = -70, which gives 70 units
            // outward.
            _turretDirection = (turret_actual_center_pos.transform.position - turretEnd.transform.position).normalized;
            GameInfoController.control.unitScriptRef.rb.AddForce(_turretDirection * (-_strength * turretStrength + turretLowestOffSet), ForceMode2D.Impulse);
        }
        else
        {
            // The automatic modes skip the bar and use a fixed direction and strength.
            _turretDirection = new Vector2(-.9f, -.5f);
            GameInfoController.control.unitScriptRef.rb.AddForce(_turretDirection * (-5.09f * turretStrength + turretLowestOffSet), ForceMode2D.Impulse);
        }
        Debug.Log("dir: " + _turretDirection);
        Debug.Log("str: " + _strength);
        CameraFollowRef.GetComponent<CameraFollow>().objectToFollow = unit.gameObject;
        _aiming = false;
        anim.Play("cannon10ShootAnimation", -1, 0f);
        anim.speed = 1f;
        // Disabling the bar Animator freezes the bar at its current height, which the full-power
        // check below reads.
        powerBar.GetComponent<Animator>().enabled = false;
        AudioController.control.Play_Launch_Cannon_Sound();
        GameInfoController.control.cameraFollowRef.originalYpos = GameInfoController.control.cameraFollowRef.rememberOriginalYPos;

        Debug.Log(Mathf.Abs(powerBarMaskStrengthRef.rect.height) + "woohoo 100000%%%%%% shoot");
        // A mask height above 98 counts as a full-power shot.
        if (Mathf.Abs(powerBarMaskStrengthRef.rect.height) > 98f)
        {
            GameInfoController.control.GameLevelControllerScriptRef.Shot_Cannon_At_100_Percent_So_Give_Reward();
        }

        GameInfoController.control.unitScriptRef.On_Cannon_Shoot();
    }

    void TurretControl()
    {
        // Only the first touch is read.
        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                hasClickedWhileInCannon = true;
                _pos1 = Input.GetTouch(0).position;
                _pos1Converted = Camera.main.ScreenToViewportPoint(_pos1);
                // Both values are in viewport units, so touches that begin up and to the right of
                // the settings button's lower-left anchor are ignored and tapping settings does
                // not aim.
                if (_pos1Converted.x > settingsBTNRect.anchorMin.x && _pos1Converted.y > settingsBTNRect.anchorMin.y)
                {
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
                // Moves are filtered by where the touch began, not by where the finger is now.
                _pos1Converted = Camera.main.ScreenToViewportPoint(_pos1);
                if (_pos1Converted.x > settingsBTNRect.anchorMin.x && _pos1Converted.y > settingsBTNRect.anchorMin.y)
                {
                }
                else
                {
                    mousePos = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
                }
            }
            else if (Input.GetTouch(0).phase == TouchPhase.Ended)
            {
                // Fires only if the touch began outside the settings area and its Began phase was
                // seen here.
                if (_pos1Converted.x > settingsBTNRect.anchorMin.x && _pos1Converted.y > settingsBTNRect.anchorMin.y)
                {
                }
                else
                {
                    Debug.Log("release mouse so shoot");
                    if (hasClickedWhileInCannon)
                        ShootTurret();
                }
                hasClickedWhileInCannon = false;
            }
        }

        if (_aiming)
        {
            bubbleHolder.SetActive(false);
            powerBar.SetActive(true);
            SetBarAnimation();
            powerBar.GetComponent<Animator>().enabled = true;

            // LookRotation points local up at the finger; the extra 90 degrees about z turns local
            // right, the barrel axis, onto that line instead.
            Quaternion desiredRot = Quaternion.LookRotation(Vector3.forward, mousePos - turret_actual_center_pos.transform.position);
            desiredRot *= Quaternion.Euler(0, 0, 90);
            // Each frame Slerp covers a deltaTime*speed fraction of the remaining angle, so the
            // barrel eases toward the finger.
            turret.transform.rotation = Quaternion.Slerp(turret.transform.rotation, desiredRot, Time.deltaTime * cannon_rotate_speed);

            // Because the rotation is about z only, barrelX is the cosine and barrelY the sine of
            // the barrel angle.
            float barrelY = Vector3.Dot(Vector3.up, turret.transform.right);

            float barrelX = Vector3.Dot(Vector3.right, turret.transform.right);
            float minBarrelX = 0.3f;
            float minBarrelY = -0.14f;

            // Keeps the barrel between asin(-0.14), about -8 degrees, and acos(0.3), about 72.5
            // degrees. Any angle whose cosine is 0.3 or less, backward aims included, snaps to the
            // upper limit.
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

    /// <summary>
    /// Switches the cannon Animator back off, the state StartCall leaves it in; it is public so it
    /// can be called from outside this class.
    /// </summary>
    public void DisableAnimatorFromFinishedShootingAnimation()
    {
        anim.enabled = false;
    }

}
