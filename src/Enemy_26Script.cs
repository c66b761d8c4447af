/*
 * An enemy that matches its vertical velocity to the player unit when the player is above y 5, and
 * otherwise climbs at a fixed rate. Calling firstTeleport starts its attack: it plays a sound,
 * freezes its body and runs secondTeleport, which places it beside the player, lands a punch and
 * then a kick as impulses on the player's body, and briefly slows time with a screen flash through
 * SlowMoHit after each hit. Update and that sequence share three flags (isDoindSecondTeleport,
 * disable_kogu_movement, canBeDeleted) that decide which movement branch runs and whether the
 * off-camera removal may fire. Both ways the enemy can be removed clear koguSpawned on the level
 * controller.
 */
using UnityEngine;
using System.Collections;

public class Enemy_26Script : MonoBehaviour {

    public Rigidbody2D rb;

    /// <summary>
    /// Teleport effect objects and enemy visuals for the three stages: teleport1 and enemy1 belong
    /// to the first teleport, teleport2 and enemy2 to the punch, and teleport3 and enemy3 to the
    /// kick and exit.
    /// </summary>
    public GameObject teleport1, teleport2, teleport3;
    public GameObject enemy1, enemy2, enemy3;

    /// <summary>
    /// Stage containers, switched on in order: the first in Start, the second at the punch and the
    /// third at the kick.
    /// </summary>
    public GameObject firstTeleportObj, secondTeleportObj, thirdTeleportObj;

	/// <summary>
	/// While true, Update pins the enemy 2.5 units left of the player instead of steering its
	/// velocity.
	/// </summary>
	bool isDoindSecondTeleport;
	/// <summary>
	/// Set for the one-second wait after firstTeleport, so Update leaves the kinematic body alone.
	/// </summary>
	bool disable_kogu_movement;
	/// <summary>
	/// Cleared by firstTeleport and never set again, so the off-camera check in Update cannot
	/// destroy the enemy once the attack has begun.
	/// </summary>
	bool canBeDeleted = true;

	// Use this for initialization
	void Start () {
        // Only the first stage and its animator run at spawn; the teleport1 effect stays hidden
        // with its animator off until firstTeleport turns both on.
        firstTeleportObj.SetActive(true);
        secondTeleportObj.SetActive(false);
        thirdTeleportObj.SetActive(false);

        teleport1.SetActive(false);
        teleport1.GetComponent<Animator>().enabled = false;

        firstTeleportObj.GetComponent<Animator>().enabled = true;

        rb = GetComponent<Rigidbody2D>();
	}

    void Update() {
        if (!disable_kogu_movement) {
            if (!isDoindSecondTeleport)
            {
                if (GameInfoController.control.unit.transform.position.y > 5f)
                {
                    // Eases the vertical velocity toward the player's, keeping the horizontal
                    // velocity. The Lerp factor is deltaTime*18, so at 60 fps about 0.3 of the gap
                    // closes each frame, and any frame longer than 1/18 s snaps it fully.
                    rb.velocity = new Vector2(rb.velocity.x, Mathf.Lerp(rb.velocity.y, GameInfoController.control.unit.GetComponent<UnitScript>().rb.velocity.y * 1f, Time.deltaTime * 18f));
                }
                else
                {
                    // Below that height the enemy climbs at a fixed 5 units per second, with its
                    // horizontal velocity unchanged.
                    rb.velocity = new Vector2(rb.velocity.x, 5f);
                }
            }
            else
            {
                transform.position = new Vector2(GameInfoController.control.unit.transform.position.x - 2.5f, GameInfoController.control.unit.transform.position.y);
            }
        }
        if (canBeDeleted && (Camera.main != null)) {
            // Half the visible width: orthographicSize is half the view height, and multiplying by
            // width/height turns it into half the width. For example, size 10 on a 1920x1080
            // screen gives about 17.8.
            float realcameraSize = Camera.main.orthographicSize * Screen.width / Screen.height;
            // The removal band is asymmetric: 10 units past the left edge or 30 units past the
            // right edge. With a half-width of 17.8 and the camera at x 100, the enemy is
            // destroyed below x 72.2 or above x 147.8.
            if (transform.position.x < Camera.main.transform.position.x - (realcameraSize + 10f) || transform.position.x > Camera.main.transform.position.x + (realcameraSize + 30f)) {
                Destroy(gameObject);
                GameInfoController.control.GameLevelControllerRef.GetComponent<GameLevelController>().koguSpawned = false;
            }
        }

        // check if gameover
        if (GameInfoController.control.gameOver) {
            // Mutes this enemy's audio on every frame after the game is over.
            GetComponent<AudioSource>().enabled = false;
        }

    }

    /// <summary>
    /// Entry point of the attack. The audio source is switched to non-looping 2D one-shots
    /// (spatialBlend 0) at volume 0.4 before the teleport clip plays.
    /// </summary>
    public void firstTeleport() {
        GetComponent<AudioSource>().loop = false;
        GetComponent<AudioSource>().clip = null;
        GetComponent<AudioSource>().spatialBlend = 0f;
        GetComponent<AudioSource>().volume = 0.4f;
        GetComponent<AudioSource>().PlayOneShot(AudioController.control.kogu_teleport);
        disable_kogu_movement = true;
        // Parenting under the main camera's grandparent transform carries the enemy along with the
        // camera rig while its own movement is off.
        transform.SetParent(Camera.main.transform.parent.parent.transform);
		canBeDeleted = false;
		isDoindSecondTeleport = true;
        firstTeleportObj.GetComponent<Animator>().enabled = false;

        teleport1.SetActive(true);
        teleport1.GetComponent<Animator>().enabled = true;
        enemy1.gameObject.SetActive(false);

        // A kinematic body ignores forces and gravity for the one-second wait; secondTeleport
        // makes it dynamic again.
        rb.isKinematic = true;
        StartCoroutine (secondTeleport ());
	}

    /// <summary>
    /// Timeline in scaled time: 1 s wait, punch, 2 s wait, kick, 1.5 s, exit effect for 0.5 s, then
    /// destroy. WaitForSeconds follows Time.timeScale, which SlowMoHit changes, so the real-time
    /// length differs.
    /// </summary>
    IEnumerator secondTeleport () {
        yield return new WaitForSeconds(1f);
        GetComponent<AudioSource>().PlayOneShot(AudioController.control.kogu_teleport);
        // Movement is switched back on, but isDoindSecondTeleport is still true, so Update only
        // keeps the enemy beside the player.
        disable_kogu_movement = false;
        transform.position = new Vector2(GameInfoController.control.unit.transform.position.x - 2.5f, GameInfoController.control.unit.transform.position.y);
        transform.SetParent(Camera.main.transform.parent.parent.transform);
        firstTeleportObj.SetActive(false);

        rb.isKinematic = false;

        isDoindSecondTeleport = true;
        secondTeleportObj.SetActive(true);
        teleport2.SetActive(true);

        // enemy2 stays hidden for 0.1 s while the teleport2 effect shows, and then the two are
        // swapped.
        enemy2.SetActive(false);
        yield return new WaitForSeconds(0.1f);
        enemy2.SetActive(true);
        teleport2.SetActive(false);
        transform.SetParent(null);
        transform.SetParent(Camera.main.transform.parent.parent.transform);
        transform.position = new Vector2(GameInfoController.control.unit.transform.position.x - 2.5f, GameInfoController.control.unit.transform.position.y);

        if (!GameInfoController.control.unitScriptRef.dead)
        {
            GameInfoController.control.unitScriptRef.ChangeRandomHitSprite();
        }
        // The slow-motion coroutine runs on the player's script, so that component owns it, and
        // destroying this enemy does not stop it.
        GameInfoController.control.unitScriptRef.StartCoroutine(SlowMoHit());

        // Punch: the player's velocity is zeroed, then an impulse is added equal to the configured
        // strength plus four times the absolute previous speed on each axis. For a player moving
        // (-10, 3) with a forward strength of 50, the x impulse is 50 + 40 = 90, because the sign
        // is dropped.
        float rememberXVelocity = Mathf.Abs(GameInfoController.control.unitScriptRef.rb.velocity.x);
        float rememberYVelocity = Mathf.Abs(GameInfoController.control.unitScriptRef.rb.velocity.y);
        GameInfoController.control.unitScriptRef.rb.velocity = new Vector2(0f, 0f);
        GameInfoController.control.unitScriptRef.rb.AddForce(new Vector2(GameInfoController.control.e_26punch_strength_forward + rememberXVelocity * 4f, GameInfoController.control.e_26punch_strength_downward + rememberYVelocity * 4f), ForceMode2D.Impulse);

		// Clearing the flag and unparenting hands the enemy back to Update's velocity-following
		// branch during the 2 s wait.
		isDoindSecondTeleport = false;
        transform.SetParent(null);

        GetComponent<AudioSource>().PlayOneShot(AudioController.control.kogu_punches[0]);
        AudioController.control.Play_Boost_Sound();
        GameInfoController.control.unitScriptRef.Play_Audio_Voice(false);
        yield return new WaitForSeconds(2f);

        GetComponent<AudioSource>().PlayOneShot(AudioController.control.kogu_teleport);
        transform.SetParent(Camera.main.transform.parent.parent.transform);
        // The enemy is first placed 3.5 units left of the player and then, a few lines below, 2.5
        // units left before the 0.1 s wait.
        transform.position = new Vector2(GameInfoController.control.unit.transform.position.x - 3.5f, GameInfoController.control.unit.transform.position.y);

        isDoindSecondTeleport = true;
        thirdTeleportObj.SetActive(true);
        teleport3.SetActive(true);

        // Both enemy visuals are hidden while the teleport3 effect plays for 0.1 s; after that
        // only enemy3 returns.
        enemy2.SetActive(false);
        enemy3.SetActive(false);
        transform.SetParent(Camera.main.transform.parent.parent.transform);
        transform.position = new Vector2(GameInfoController.control.unit.transform.position.x - 2.5f, GameInfoController.control.unit.transform.position.y);
        yield return new WaitForSeconds(0.1f);
        teleport3.SetActive(false);
        enemy3.SetActive(true);
        transform.SetParent(Camera.main.transform.parent.parent.transform);

        if (!GameInfoController.control.unitScriptRef.dead)
        {
            GameInfoController.control.unitScriptRef.ChangeRandomHitSprite();
        }
        GameInfoController.control.unitScriptRef.StartCoroutine(SlowMoHit());

        float rememberXVelocity2 = Mathf.Abs(GameInfoController.control.unitScriptRef.rb.velocity.x);
        float rememberYVelocity2 = Mathf.Abs(GameInfoController.control.unitScriptRef.rb.velocity.y);
        GameInfoController.control.unitScriptRef.rb.velocity = new Vector2(0f, 0f);
        // Kick: the x impulse is the forward strength plus 4·|vx| as in the punch, but the y
        // impulse is the downward strength times 4 with no term from the player's previous
        // vertical speed.
        GameInfoController.control.unitScriptRef.rb.AddForce(new Vector2(GameInfoController.control.e_26kick_strength_forward + rememberXVelocity2 * 4f, GameInfoController.control.e_26kick_strength_downward * 4f), ForceMode2D.Impulse);

        isDoindSecondTeleport = false;
        transform.SetParent(null);
        GetComponent<AudioSource>().PlayOneShot(AudioController.control.kogu_punches[1]);
        AudioController.control.Play_Boost_Sound();

        // Enemy spawning stays blocked through the exit animation and is re-enabled just before
        // this object is destroyed.
        GameInfoController.control.allowed_to_spawn_enemies = false;
        GameInfoController.control.unitScriptRef.Play_Audio_Voice(false);
        yield return new WaitForSeconds(1.5f);

        // Exit: enemy3 is hidden and the teleport3 effect is shown again for 0.5 s before removal.
        enemy3.SetActive(false);
        teleport3.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        GameInfoController.control.allowed_to_spawn_enemies = true;
        Destroy(gameObject);
		GameInfoController.control.GameLevelControllerRef.GetComponent<GameLevelController>().koguSpawned = false;
	}

    /// <summary>
    /// Hit pause. Time scale 0.001 with fixedDeltaTime scaled from a 0.02 base keeps physics steps
    /// proportional. The 0.0006 s scaled wait lasts about 0.6 s of real time, and the following
    /// 0.002 s at scale 0.2 lasts about 0.01 s. Afterwards the game's own timeScale and
    /// fixedDeltaTime are restored from GameInfoController.
    /// </summary>
    public IEnumerator SlowMoHit()
    {
        transform.SetParent(Camera.main.transform.parent.parent.transform);
        transform.position = new Vector2(GameInfoController.control.unit.transform.position.x - 2.5f, GameInfoController.control.unit.transform.position.y);

        GameInfoController.control.GUIScriptRef.CameraFollowRef.enabled = false;
        // With CameraFollow disabled, moving the stored camera's grandparent onto the enemy
        // centres the view on the hit.
        GameInfoController.control.cameramain.transform.parent.parent.position = transform.position;

        Time.timeScale = 0.001f;
        Time.fixedDeltaTime = 0.02f * Time.timeScale;
        GameInfoController.control.unitScriptRef.allowedToControl = false;
        GameInfoController.control.unitScriptRef.clickCircle.SetActive(false);

        GameInfoController.control.GUIScriptRef.screenflashAnim.gameObject.SetActive(true);
        // Restarts the flash animation from its first frame; layer -1 lets Animator pick the
        // layer.
        GameInfoController.control.GUIScriptRef.screenflashAnim.Play("screenflashAnimation", -1, 0f);
        GameInfoController.control.GUIScriptRef.screenflashAnim.speed = 1f;

        GameInfoController.control.cameraFollowRef.moveCameraToTheLeft = 0f;

        yield return new WaitForSeconds(0.0006f);
        Time.timeScale = 0.2f;
        Time.fixedDeltaTime = 0.02f * Time.timeScale;

        yield return new WaitForSeconds(0.002f);
        GameInfoController.control.GUIScriptRef.screenflashAnim.gameObject.SetActive(false);
        GameInfoController.control.cameraFollowRef.moveCameraToTheLeft = GameInfoController.control.cameraFollowRef.rememberOriginalToTheLeft;
        GameInfoController.control.unitScriptRef.allowedToControl = true;
        transform.SetParent(null);
        Time.timeScale = GameInfoController.control.gameTimeScale;
        Time.fixedDeltaTime = GameInfoController.control.gameFixedDeltaTime;
        GameInfoController.control.GUIScriptRef.CameraFollowRef.enabled = true;
    }
}
