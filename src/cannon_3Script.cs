/*
 * Runs a slingshot-style bow that launches the player unit riding on an arrow. Start hands the
 * arrow to the unit script and frames the camera. delayStart then hangs the unit from holder3 with
 * a hinge and locks its controls. Each frame Update redraws both strings to the connector and
 * passes the first touch to MouseDown, MouseHold or MouseUp: pressing shows the power bar,
 * dragging moves the connector inside a box, and releasing frees the arrow, pushes it along the
 * line from arrowAimPos to the unit and pins the unit to it. hasShot then blocks more shots, and
 * slowUpdate destroys the bow once the unit is past x = 20.
 */
using UnityEngine;
using System.Collections;

public class cannon_3Script : MonoBehaviour
{

    public GameObject topToBowPos, bottomToBowPos;
    public GameObject stringsConnectorPos;
    public LineRenderer topstring, bottomstring;
    /// <summary>
    /// The body the unit hangs from before the shot; delayStart adds the unit hinge here and
    /// MouseUp switches its joints off.
    /// </summary>
    public GameObject holder3;
    public Rigidbody2D arrow;
    public GameObject arrowchildtodelete;
    /// <summary>
    /// The reference point that launch direction and power are measured from.
    /// </summary>
    public GameObject arrowAimPos;
    bool hasShot;
    /// <summary>
    /// Stays null until delayStart creates it; MouseUp refuses to fire before then.
    /// </summary>
    HingeJoint2D unitjoint;
    public GameObject textBubble;
    public GameObject powerBar;
    public RectTransform powerBarMaskStrengthRef;
    public bowArrow_Script bowArrow_Script_ref;
    /// <summary>
    /// Bar factor; a mask height of 100 gives 100 * 0.05 * 0.2 = 1.
    /// </summary>
    float _strength;
    /// <summary>
    /// Cleared while the pre-game message window is open, so touches neither drag nor fire;
    /// MouseDown and the end of MouseUp set it again once the window is closed.
    /// </summary>
    public bool allowed_to_shoot = true;


    void Start()
    {
        GameInfoController.control.unitScriptRef.spearArrowRef = bowArrow_Script_ref;
        // The arrow's script stays off until release, when MouseUp enables it.
        arrow.GetComponent<bowArrow_Script>().enabled = false;
        powerBar.SetActive(false);
        powerBar.GetComponent<Animator>().Play("cannon1BarAnimation", -1, 0f);
        powerBar.GetComponent<Animator>().speed = 1f;
        GameInfoController.control.list_of_hit_items.Add(35);

        // Only aspect ratios below 1.5, such as 4:3, get a larger view and a raised camera; both
        // wider cases share size 5.3.
        if (Camera.main.aspect >= 1.7f)
        {
            Camera.main.orthographicSize = 5.3f;
        }
        else if (Camera.main.aspect >= 1.5f)
        {
            Camera.main.orthographicSize = 5.3f;
        }
        else
        {
            Camera.main.orthographicSize = 7f;
            GameInfoController.control.cameraFollowRef.transform.position = new Vector2(Camera.main.transform.position.x, 5.16f);
        }

        StartCoroutine(delayStart());
        StartCoroutine(slowUpdate());
    }

    /// <summary>
    /// Same two-second self-restarting poll as the other launchers; the bow is destroyed once the
    /// unit is past x = 20.
    /// </summary>
    IEnumerator slowUpdate()
    {
        yield return new WaitForSeconds(2f);
        if (Camera.main != null)
        {
            if (GameInfoController.control.unit.transform.position.x > 20f)
            {
                Destroy(gameObject);
                yield break;
            }
        }
        StartCoroutine(slowUpdate());
    }

    IEnumerator delayStart()
    {
        yield return new WaitForSeconds(0.2f);
        GameInfoController.control.unitScriptRef.allowedToControl = false;
        GameInfoController.control.unitScriptRef.allowedToShootWithGun = false;
        GameInfoController.control.GUIScriptRef.allowedToUseGoodies = false;
        GameInfoController.control.unitScriptRef.allowedToCollideGround = false;
        GameInfoController.control.unit.SetActive(true);
        // The unit is moved to the hanging spot before the hinge is attached to it.
        GameInfoController.control.unit.transform.position = new Vector2(7f, 3.6f);

        unitjoint = holder3.AddComponent<HingeJoint2D>();
        unitjoint.connectedBody = GameInfoController.control.unitScriptRef.rb;
        // The anchor is in holder3's local space, about two units above its origin.
        unitjoint.anchor = new Vector2(0f, 2.01f);
        // The strings move to the unit sorting layer so they draw with the unit.
        topstring.sortingLayerName = "unit";
        bottomstring.sortingLayerName = "unit";
        if (GameInfoController.control.GUIScriptRef.message_before_game_window.activeSelf)
            allowed_to_shoot = false;
        yield return new WaitForSeconds(2f);

        // After a further two seconds, the automatic modes simulate a press and release at a fixed
        // screen point, and MouseUp takes its fixed-value branch.
        if (GameInfoController.control.automatic_cash_collecting || GameInfoController.control.automatic_cannon_shooting_at_100_percent)
        {
            Vector3 autoTouchPos = new Vector3(220.1f, 64.7f, 0f);
            MouseHold(autoTouchPos);
            MouseUp(autoTouchPos);
            _strength = 1f;
        }


    }

    // Update is called once per frame
    void Update()
    {
        // Strings are redrawn every frame, after the shot too, so they follow the connector and
        // both bow ends.
        topstring.SetPosition(0, topToBowPos.transform.position);
        topstring.SetPosition(1, stringsConnectorPos.transform.position);
        bottomstring.SetPosition(0, bottomToBowPos.transform.position);
        bottomstring.SetPosition(1, stringsConnectorPos.transform.position);
        // Input is ignored while the fade overlay is active, and only the first touch is read.
        if (GameInfoController.control.fade.gameObject.activeSelf != true)
        {
            if (Input.touchCount > 0)
            {
                if (Input.GetTouch(0).phase == TouchPhase.Began)
                {
                    MouseDown(Input.GetTouch(0).position);
                }
                else if (Input.GetTouch(0).phase == TouchPhase.Moved || Input.GetTouch(0).phase == TouchPhase.Stationary)
                {
                    MouseHold(Input.GetTouch(0).position);
                }
                else if (Input.GetTouch(0).phase == TouchPhase.Ended)
                {
                    MouseUp(Input.GetTouch(0).position);
                }
            }
        }
    }

    /// <summary>
    /// The power bar is shown and started on the first press only; while the message window is open
    /// the press is refused and the text bubble stays visible.
    /// </summary>
    void MouseDown(Vector3 pos)
    {
        if (GameInfoController.control.GUIScriptRef.message_before_game_window.activeSelf != true)
        {
            if (powerBar.activeSelf != true)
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
            textBubble.SetActive(false);
    }

    void MouseHold(Vector3 pos)
    {
        if (hasShot != true && allowed_to_shoot)
        {

            Vector2 v = Camera.main.ScreenToWorldPoint(pos);
            // x is clamped to -6..7 and y to 0..7 independently: a finger at (9, -2) puts the
            // connector at (7, 0).
            if (v.x > -6f && v.x < 7f)
            {
                stringsConnectorPos.transform.position = new Vector2(v.x, stringsConnectorPos.transform.position.y);
            }
            else if (v.x > -6f)
            {
                stringsConnectorPos.transform.position = new Vector2(7f, stringsConnectorPos.transform.position.y);
            }
            else if (v.x < 7f)
            {
                stringsConnectorPos.transform.position = new Vector2(-6f, stringsConnectorPos.transform.position.y);
            }

            if (v.y > 0f && v.y < 7f)
            {
                stringsConnectorPos.transform.position = new Vector2(stringsConnectorPos.transform.position.x, v.y);
            }
            else if (v.y > 0f)
            {
                stringsConnectorPos.transform.position = new Vector2(stringsConnectorPos.transform.position.x, 7f);
            }
            else if (v.y < 7f)
            {
                stringsConnectorPos.transform.position = new Vector2(stringsConnectorPos.transform.position.x, 0f);
            }
        }
    }

    void MouseUp(Vector3 pos)
    {
        // hasShot makes sure the release fires only once; nothing fires before delayStart hangs the unit.
        if (hasShot != true && allowed_to_shoot && unitjoint != null)
        {
            if (GameInfoController.control.music_activated)
                GameInfoController.control.Set_Music();
            arrow.angularDrag = 0f;
            arrow.drag = 0f;
            powerBar.GetComponent<Animator>().enabled = false;
            GameInfoController.control.unitScriptRef.allowedToControl = true;
            GameInfoController.control.unitScriptRef.allowedToShootWithGun = true;
            GameInfoController.control.GUIScriptRef.allowedToUseGoodies = true;
            GameInfoController.control.unitScriptRef.allowedToCollideGround = true;

            // Every joint holding the bow and arrow is switched off and the arrow is unparented,
            // so it moves as a free body.
            holder3.GetComponent<SpringJoint2D>().enabled = false;
            holder3.GetComponent<HingeJoint2D>().enabled = false;
            unitjoint.enabled = false;
            Destroy(arrowchildtodelete);
            arrow.transform.SetParent(null);
            arrow.GetComponent<SpringJoint2D>().enabled = false;
            arrow.GetComponent<HingeJoint2D>().enabled = false;

            // dir is not normalized, so its length and power both grow with the pull distance and
            // the force scales with its square. At distance 2 with bow_power 100, power is 200 and
            // the force is dir times 200 times _strength.
            Vector2 dir = (Vector2)GameInfoController.control.unit.transform.position - (Vector2)arrowAimPos.transform.position;
            float power = Vector3.Distance(GameInfoController.control.unit.transform.position, arrowAimPos.transform.position) * GameInfoController.control.bow_power;
            if (GameInfoController.control.automatic_cash_collecting != true && GameInfoController.control.automatic_cannon_shooting_at_100_percent != true)
            {
                // A mask height of 100 gives 1.0; heights above 98 count as full power.
                _strength = Mathf.Abs(powerBarMaskStrengthRef.rect.height * 0.05f) * 0.2f;

                Debug.Log(Mathf.Abs(powerBarMaskStrengthRef.rect.height) + "woohoo 100000%%%%%% shoot");
                if (Mathf.Abs(powerBarMaskStrengthRef.rect.height) > 98f)
                {
                    Social_Controller.control.Use_Bow_Achiv();
                    Social_Controller.control.Perfect_Cannon_Shot_Achiv();
                    GameInfoController.control.GameLevelControllerScriptRef.Shot_Cannon_At_100_Percent_So_Give_Reward();
                }
            }
            else
            {
                // The automatic modes replace the pull and the bar with fixed values.
                dir = new Vector2(12.2f, 5.6f);
                power = 13108.01f;
                _strength = 1.0163f;
            }
            // The vertical part gets 1.3 times the power; ForceMode2D.Force is applied for this
            // one step only.
            arrow.AddForce(new Vector2(dir.x * power * _strength, dir.y * (power * 1.3f) * _strength), ForceMode2D.Force);
            Debug.Log("dir: " + dir);
            Debug.Log(_strength);
            Debug.Log("pos: " + pos);

            // The new hinge has both angle limits at 0, so it pins the unit to the arrow's origin
            // without relative rotation and the unit rides the arrow.
            arrow.GetComponent<bowArrow_Script>().arrowToUnitJoint = arrow.gameObject.AddComponent<HingeJoint2D>();
            arrow.GetComponent<bowArrow_Script>().arrowToUnitJoint.connectedBody = GameInfoController.control.unitScriptRef.rb;
            arrow.GetComponent<bowArrow_Script>().arrowToUnitJoint.anchor = new Vector2(0f, 0f);
            JointAngleLimits2D limitss = arrow.GetComponent<bowArrow_Script>().arrowToUnitJoint.limits;
            limitss.min = 0f;
            limitss.max = 0f;
            arrow.GetComponent<bowArrow_Script>().arrowToUnitJoint.limits = limitss;
            arrow.GetComponent<bowArrow_Script>().arrowToUnitJoint.useLimits = true;

            // Zeroed spin and high angular drag keep the unit and the arrow from swinging around
            // each other once they are joined.
            GameInfoController.control.unitScriptRef.rb.angularVelocity = 0f;
            GameInfoController.control.unitScriptRef.rb.angularDrag = 500f;
            arrow.angularVelocity = 0f;

            GameInfoController.control.cameraFollowRef.GetComponent<CameraFollow>().objectToFollow = GameInfoController.control.unit;
            GameInfoController.control.unitScriptRef.ChangeRandomHitSprite();
            arrow.GetComponent<bowArrow_Script>().enabled = true;
            arrow.GetComponent<bowArrow_Script>().blood.SetActive(true);
            AudioController.control.Play_Launch_Cannon_Sound();
            hasShot = true;
            GameInfoController.control.unitScriptRef.On_Cannon_Shoot();
            // Blood particles start 0.1 seconds after launch.
            StartCoroutine(delay_blood_particles());
        }

        // After any release with the message window closed, shooting stays allowed.
        if (!GameInfoController.control.GUIScriptRef.message_before_game_window.activeSelf)allowed_to_shoot = true;

    }

    IEnumerator delay_blood_particles()
    {
        yield return new WaitForSeconds(0.1f);
        GameInfoController.control.unitScriptRef.BloodParticles();
    }

}
