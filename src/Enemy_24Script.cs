/*
 * Swallows the unit, holds it frozen while a power bar animates, and fires it out on a tap or an
 * automatic release. eatSoSrartAnimations hides the unit, takes away its control, makes its body
 * kinematic and points the camera at the whale. After a 0.1 s delay shootListener polls for a
 * press. shoot, reached from a press or from auto_spit_out, restores the unit and launches it with
 * a strength read from the power bar mask's height.
 */
using UnityEngine;

//This is the whale cannon script
public class Enemy_24Script : MonoBehaviour
{
    //Variables being used further down!
    private GameInfoController cc;
    public Animator mainanimator;
    public Animator barAnimator;
    public GameObject spitoutPos;
    private float _strength;
    public RectTransform powerBarMaskStrengthRef;
    public GameObject bubble;
    private bool has_shot = false;
    private float rememberXVelocity;
	void Start()
	{
        cc = GameInfoController.control;
        mainanimator.enabled = false;
        barAnimator.enabled = false;
        bubble.SetActive(false);
        barAnimator.gameObject.SetActive(false);
	}
	public void eatSoSrartAnimations()
	{
        bubble.SetActive(true);
        barAnimator.gameObject.SetActive(true);
        mainanimator.enabled = true;
        barAnimator.enabled = true;
        barAnimator.Play("whalecannonAnimation", -1, 0f);
        barAnimator.speed = 1;
        // Captured before the body goes kinematic, so shoot can reuse the entry speed for the
        // horizontal launch.
        rememberXVelocity = cc.unitScriptRef.rb.velocity.x;

        //Postion the character in the whale and jus freeze him there,
        

        cc.unit.transform.position = spitoutPos.transform.position;
        cc.unit.GetComponent<UnitScript>().allowedToControl = false;
        cc.unit.GetComponent<UnitScript>().allowedToShootWithGun = false;
        cc.GUIScriptRef.allowedToUseGoodies = false;
        cc.unit.GetComponent<UnitScript>().unitSpriteRenderer.enabled = false;
        cc.unit.GetComponent<CircleCollider2D>().enabled = false;
        cc.unitScriptRef.rb.isKinematic = true;

        
        
        //While the power bar is animating up and down, listen for a tap to shoot
        cc.cameraFollowRef.objectToFollow = gameObject;
        StartCoroutine(DelayShootListener());
	}
    System.Collections.IEnumerator DelayShootListener()
    {
        // Presses within the first 0.1 s after being swallowed are not read.
        yield return new WaitForSeconds(0.1f);
        StartCoroutine(shootListener());

    }
    System.Collections.IEnumerator shootListener()
    {

        yield return new WaitForSeconds(0.01f);
        // Each step checks for a press that began this frame. If none, another step starts unless
        // has_shot is set, which ends polling after auto_spit_out.
        if (Input.GetMouseButtonDown(0) || (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began))
        {
            // Strength is 5% of the absolute mask height times e_24shoot_strength; a height of 80
            // with a factor of 2 gives 8.
            _strength = Mathf.Abs(powerBarMaskStrengthRef.rect.height * 0.05f) * cc.e_24shoot_strength;
            shoot();
        }
        else
        {
            if (has_shot == false)
            {
                StartCoroutine(shootListener());
            }
            
        }
    }
    public void auto_spit_out()
    {
        _strength = Mathf.Abs(powerBarMaskStrengthRef.rect.height * 0.05f) * cc.e_24shoot_strength;
        shoot();
        has_shot = true;
    }
    private void shoot()
    {
        has_shot = true;
        bubble.SetActive(false);
        cc.unitScriptRef.unit_soundsource.clip = AudioController.control.whaleShootSound;
        cc.unitScriptRef.unit_soundsource.Play();
        
        //Position the character at the whale's mouth and release him
        cc.unit.transform.position = spitoutPos.transform.position;
        cc.unit.GetComponent<UnitScript>().allowedToControl = true;
        cc.unit.GetComponent<UnitScript>().allowedToShootWithGun = true;
        cc.GUIScriptRef.allowedToUseGoodies = true;
        cc.unitScriptRef.unitSpriteRenderer.enabled = true;
        cc.unit.GetComponent<CircleCollider2D>().enabled = true;
        cc.unitScriptRef.rb.isKinematic = false;
        

        cc.cameraFollowRef.objectToFollow = cc.unit;
        
        float theActStrench = _strength;

        barAnimator.gameObject.SetActive(false);
        mainanimator.Play("enemy_24shoot", -1, 0f);
        mainanimator.speed = 1;

        //Always shoot with at least a minimum strength
        if (theActStrench < 5f)
        {
            theActStrench = 5f;
        }

        Debug.Log("£££ "+ rememberXVelocity);
        // Zeroing velocity means the launch depends only on this impulse, and the negative torque
        // adds a clockwise spin.
        cc.unitScriptRef.rb.velocity = new Vector2(0, 0);
        cc.unitScriptRef.rb.AddForce(new Vector2(rememberXVelocity * 4, theActStrench * 4), ForceMode2D.Impulse);
        Debug.Log("£££ " + cc.unitScriptRef.rb.velocity.x);
        cc.unitScriptRef.rb.AddTorque(-180);
        
        Debug.Log(powerBarMaskStrengthRef.rect.height);

        // The achievement is reported when the absolute mask height is above 96.
        if (Mathf.Abs(powerBarMaskStrengthRef.rect.height) > 96f)

        {
            Debug.Log("whale achiv yes");
            Social_Controller.control.Whale_100_Power_Achiv();
        }
        Debug.Log("power: " + Mathf.Abs(powerBarMaskStrengthRef.rect.height) );
    }

}
