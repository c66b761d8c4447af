using UnityEngine;
using System.Collections;

public class Enemy_10Script : MonoBehaviour
{
    //Start of the script the variables that are used further down
    
    public GameObject debreeHolder;
    public GameObject bloodSpatter;
    public BoxCollider2D col_body;
    public BoxCollider2D col_teeth;
    public GameObject mainSprite;
    public Sprite killedCharSprite;
    public AudioClip lowgroundhitSound;
    public AudioClip swooshSound;
    public float moveX;
    public float moveY;
    public Vector2 pointOfImpact;
    public GameObject airHolder;
    public GameObject particleSys;
    public GameObject small_rock_fab;
    public Transform left_corner_pos;
    public Transform right_corner_pos;
    /// <summary>
    /// Hides the blood and debris at start so they only appear once the square guy is eaten.
    /// </summary>
    void Start()
    {
        bloodSpatter.SetActive(false);
        debreeHolder.SetActive(false);
    }

    //This is called when the teeth collider is hit to see if the square guy was eaten or if it just hit the character
    public void checkIfEaten()
    {
        //If the teeth collider is disabled then the character was eaten
        if (col_teeth.enabled == false)
        {
            // A disabled teeth collider means the jaws have closed, so this branch is the eaten
            // case and ends the run.
            GameInfoController.control.list_of_hit_items.Add(10);

            mainSprite.GetComponent<SpriteRenderer>().sprite = killedCharSprite;
            
            GameInfoController.control.unitScriptRef.unit_soundsource.PlayOneShot(AudioController.control.squareGuy_voice);
            GameInfoController.control.unit.GetComponent<UnitScript>().dead = true;
            GameInfoController.control.unit.GetComponent<UnitScript>().wasItABloodyEnd = true;
            //The game is now over, activate the game over sequence
            GameInfoController.control.gameOver = true;
            GameInfoController.control.unit.GetComponent<UnitScript>().GAMEOVERFUNCTION(true);
            Debug.Log("eaten");
            
            //Disable unit, position the blood, enable the blood on the sides 
            GameInfoController.control.unit.gameObject.SetActive(false);
            Vector2 changeYValueOnly = bloodSpatter.transform.position;
            bloodSpatter.transform.position = new Vector2(GameInfoController.control.unit.transform.position.x, changeYValueOnly.y);
            bloodSpatter.SetActive(true);
            // The animation keeps running for 0.4 seconds so the bite can finish before the
            // animator is stopped.
            StartCoroutine(stopAnimation());

            GameInfoController.control.unitScriptRef.unit_soundsource.PlayOneShot(AudioController.control.squareGuyBreaksToPiecesSound);
            //Turn off the camera to the left so it doesnt look small when the fun moment just happens
            GameInfoController.control.cameraFollowRef.GetComponent<CameraFollow>().moveCameraToTheLeft = 0;

              GameInfoController.control.unitScriptRef.Add_Plus_Cash_Icon(100, GameInfoController.control.unit.transform.position);
            
        }
        else
        {
            // If the teeth are still enabled and the run is already over, only the animation is
            // stopped; otherwise the low ground hit sound plays.
            if (GameInfoController.control.gameOver)
            {
                StartCoroutine(stopAnimation());
            }
            else
            {
                GetComponent<AudioSource>().PlayOneShot(lowgroundhitSound);
            }
            
        }
        // The bounce needs the unit more than one unit to the right of this enemy, within 12 units
        // of it, and the run still going. That holds only when the face was hit, not the back.
        float dist = Vector2.Distance(GameInfoController.control.unit.transform.position, transform.position);
        if (GameInfoController.control.unit.transform.position.x > (transform.position.x + 1) 
            && dist < 12 && GameInfoController.control.gameOver == false)
        {
             //If this hit the face then make the unit bounce off with a high price
        GameInfoController.control.list_of_hit_items.Add(50);
            // The unit's current speed is kept as absolute values, so the bounce always goes
            // forward and up, whatever the incoming direction.
            float addMore_arrow_x = Mathf.Abs(GameInfoController.control.unitScriptRef.rb.velocity.x);
            float addMore_arrow_y = Mathf.Abs(GameInfoController.control.unitScriptRef.rb.velocity.y);
            // Velocity is cleared before the impulse, so the result is the base bounce plus four
            // times the old speed. For example, an old x speed of 10 adds 40 to e_10bounc_fw.
            GameInfoController.control.unitScriptRef.rb.velocity = new Vector2(0,0);
            GameInfoController.control.unitScriptRef.rb.AddForce(new Vector2(GameInfoController.control.e_10bounc_fw + (addMore_arrow_x * 4), GameInfoController.control.e_10bounc_up + (addMore_arrow_y * 4)), ForceMode2D.Impulse);
        
        AudioController.control.Play_Boost_Sound();

        // While the unit is on fire, the fire object is shown again and the level controller
        // weakens the fire on each bounce.
        if (GameInfoController.control.unitScriptRef.isOnFire)
        {
                GameInfoController.control.unitScriptRef.fire.gameObject.SetActive(true);
                GameInfoController.control.GameLevelControllerRef.GetComponent<GameLevelController>().TurnFireWeakerFunc();
        }

        }

    }
    //Give it a moment to play the animation, then stop it from animating
    IEnumerator stopAnimation()
    {
        // The air holder is hidden together with the animator, once the delay is over.
        yield return new WaitForSeconds(0.4f);
        GetComponent<Animator>().enabled = false;
        airHolder.gameObject.SetActive(false);
    }
    public void playFastFlySound()
    {
        GetComponent<AudioSource>().PlayOneShot(swooshSound);
        // The volume is set after PlayOneShot, so it also applies to later sounds on this source.
        GetComponent<AudioSource>().volume = 1f;
    }
}
