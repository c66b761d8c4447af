/*
 * An enemy that flies no lower than y 35 and pushes itself right whenever its horizontal velocity
 * is below 25. Until it has delivered, it steers toward the player with impulses when more than 2
 * units away on either axis. caughtTimer starts a capture: it turns off the player's control, gun,
 * goodies and collider, points the camera at this enemy and sets caught, and FixedUpdate then
 * carries the player at pawsPoint. spitOut releases and throws the player, either after 2 s or
 * earlier when the camera nears the level skip point. Once delivered is set, including by
 * CheckGameOver at game over, all pursuit stops.
 */
using UnityEngine;
using System.Collections;

public class enemy_6Script : MonoBehaviour
{

    Rigidbody2D myrb;
    UnitScript unitScr;
    public GameObject pawsPoint;
    public bool caught = false;
    /// <summary>
    /// The camera's moveCameraToTheLeft saved at capture and restored by spitOut.
    /// </summary>
    float prevLeftCamera;
    /// <summary>
    /// Once true, neither the carry branch nor the chase branch in FixedUpdate runs again.
    /// </summary>
    bool delivered;
    /// <summary>
    /// Never reset, so the early release near the level end happens at most once.
    /// </summary>
    bool levelResetForceSpitOut;

    /// <summary>
    /// The player's horizontal velocity at capture; spitOut scales it by 4 for the throw.
    /// </summary>
    float rememberVel;
    /// <summary>
    /// Never reset, so the hit sprite and blood effect play only on the first carried step for this
    /// object.
    /// </summary>
    bool caught_initialized;

    // Use this for initialization
    void Start()
    {
        myrb = GetComponent<Rigidbody2D>();
        unitScr = GameInfoController.control.unitScriptRef;

        StartCoroutine(CheckGameOver());
    }

    /// <summary>
    /// Checks once a second by restarting itself, and stops after it sees game over.
    /// </summary>
    IEnumerator CheckGameOver() {
        yield return new WaitForSeconds(1f);
        if (GameInfoController.control.gameOver) {
            delivered = true;
        } else {
            StartCoroutine(CheckGameOver());
        }
    }

    void FixedUpdate()
    {
        // limiting the eagle flight to some point
        if (transform.position.y < 35f)
        {
            // Hard floor: any lower position is clamped back to y 35.
            transform.position = new Vector2(transform.position.x, 35f);
        }

        if (myrb.velocity.x < 25f)
        {
            // A continuous rightward force of 20 is applied while the horizontal velocity is under
            // 25.
            myrb.AddForce(new Vector2(20f, 0f), ForceMode2D.Force);
        }

        if (caught && !delivered)
        {
            if (!caught_initialized)
            {
                GameInfoController.control.unitScriptRef.ChangeRandomHitSprite();
                GameInfoController.control.unitScriptRef.BloodParticles();
                caught_initialized = true;
            }
            // Inside FixedUpdate, Time.deltaTime is the fixed step, so with a 0.02 step about 2
            // percent of the gap to (100, 10) closes each step.
            GetComponent<Rigidbody2D>().velocity = new Vector2(Mathf.Lerp(GetComponent<Rigidbody2D>().velocity.x, 100f, Time.deltaTime * 1f), Mathf.Lerp(GetComponent<Rigidbody2D>().velocity.y, 10f, Time.deltaTime * 1f));
            GameInfoController.control.unit.GetComponent<UnitScript>().rb.velocity = GetComponent<Rigidbody2D>().velocity;
            GameInfoController.control.unit.transform.position = transform.position;
            // The player is snapped to pawsPoint and given this body's velocity, so physics
            // doesn't pull the two apart between steps.
            GameInfoController.control.unit.transform.position = pawsPoint.transform.position;

            GameInfoController.control.unitScriptRef.rb.velocity = gameObject.GetComponent<Rigidbody2D>().velocity;

            GameInfoController.control.unit.transform.rotation = pawsPoint.transform.rotation;
            
            // A small upward impulse is added on every carried step, plus an extra force of 50
            // while below y 120.
            myrb.AddForce(new Vector2(0f, 0.3f), ForceMode2D.Impulse);
            if (transform.position.y < 120f)
            {
                myrb.AddForce(new Vector2(0f, 50f), ForceMode2D.Force);
            }
            
        }
        else if (!delivered)
        {
            // 2-unit dead zone on each axis. The leftward impulse is 2.22, while the other three
            // directions use 2.35.
            if (transform.position.x > unitScr.gameObject.transform.position.x + 2)
            {
                myrb.AddForce(new Vector2(-2.22f, 0f), ForceMode2D.Impulse);
            }
            else if (transform.position.x < unitScr.gameObject.transform.position.x - 2)
            {
                myrb.AddForce(new Vector2(2.35f, 0f), ForceMode2D.Impulse);
            }

            if (transform.position.y > unitScr.gameObject.transform.position.y + 2)
            {
                myrb.AddForce(new Vector2(0f, -2.35f), ForceMode2D.Impulse);
            }
            else if (transform.position.y < unitScr.gameObject.transform.position.y - 2)
            {
                myrb.AddForce(new Vector2(0f, 2.35f), ForceMode2D.Impulse);
            }


            if (transform.position.y < 40f)
            {
                // While chasing, an extra lift of 80 is applied below y 40.
                myrb.AddForce(new Vector2(0f, 80f), ForceMode2D.Force);
            }
        }

        // Rotation is reset on every step so the body never tilts.
        transform.rotation = Quaternion.identity;

        if (caught)
        {
            if (Camera.main != null)
            {
                if (!levelResetForceSpitOut)
                {
                    // When the camera gets within 200 units of skipLevelAt, the player is released
                    // early with the saved camera offset.
                    if (Camera.main.transform.position.x > (GameInfoController.control.skipLevelAt - 200))
                    {
                        spitOut(prevLeftCamera);
                        levelResetForceSpitOut = true;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Must be started as a coroutine. It stores the player's state and hands the camera to this
    /// enemy with moveCameraToTheLeft set to 1, then calls spitOut after 2 s of scaled time.
    /// </summary>
    public IEnumerator caughtTimer()
    {
        GameInfoController.control.unitScriptRef.unit_soundsource.PlayOneShot(AudioController.control.eagleSounds);
        rememberVel = GameInfoController.control.unitScriptRef.rb.velocity.x;
        unitScr.rb.angularVelocity = 0f;
        GameInfoController.control.unit.GetComponent<UnitScript>().allowedToControl = false;
        GameInfoController.control.unit.GetComponent<UnitScript>().allowedToShootWithGun = false;
        GameInfoController.control.GUIScriptRef.allowedToUseGoodies = false;
        GameInfoController.control.unit.GetComponent<CircleCollider2D>().enabled = false;
        prevLeftCamera = GameInfoController.control.cameraFollowRef.moveCameraToTheLeft;
        GameInfoController.control.cameraFollowRef.objectToFollow = gameObject;
        GameInfoController.control.cameraFollowRef.moveCameraToTheLeft = 1f;
        delivered = false;
        caught = true;

        yield return new WaitForSeconds(2f);
        spitOut(prevLeftCamera);
    }

    /// <summary>
    /// Release: restores the player's control, gun, goodies and collider and sets a spin of 190. It
    /// then zeroes the player's horizontal velocity and adds an impulse of (4·rememberVel, 250);
    /// for example, rememberVel 30 gives (120, 250). The camera target returns to the player only
    /// if it is not null.
    /// </summary>
    void spitOut(float prevLeftCamera)
    {
        unitScr.rb.angularVelocity = 190f;

        GameInfoController.control.unit.GetComponent<UnitScript>().allowedToControl = true;
        GameInfoController.control.unit.GetComponent<UnitScript>().allowedToShootWithGun = true;
        GameInfoController.control.GUIScriptRef.allowedToUseGoodies = true;
        GameInfoController.control.unit.GetComponent<CircleCollider2D>().enabled = true;
        caught = false;
        unitScr.rb.velocity = new Vector2(0f, unitScr.rb.velocity.y);
        unitScr.rb.AddForce(new Vector2(rememberVel * 4f, 250f), ForceMode2D.Impulse);
        if (GameInfoController.control.cameraFollowRef.objectToFollow != null)
        {
            GameInfoController.control.cameraFollowRef.objectToFollow = GameInfoController.control.unit.gameObject;
        }
        GameInfoController.control.cameraFollowRef.moveCameraToTheLeft = prevLeftCamera;

        GameInfoController.control.unit.transform.SetParent(null);
        delivered = true;
    }


    /// <summary>
    /// Plays the wing-flap clip as a one-shot on this enemy's audio source.
    /// </summary>
    public void playWingSound() {
        GetComponent<AudioSource>().PlayOneShot(AudioController.control.birdWignsFlapSound);
    }
}
