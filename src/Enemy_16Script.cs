/*
 * Carries the unit inside a flying object across the level while the player keeps a draining bar
 * up by tapping, then releases it. Outside a delivery the body eases toward the unit's velocity.
 * doTheDelivery, started as a coroutine, hides and disables the unit, points the camera here and
 * after 0.7 s starts barGoDown. While turtleInside is set, Update pins the unit to this transform
 * and sends new touches to MouseDown, which raises the bar. spitOut runs when the bar bottoms out
 * or the camera nears skipLevelAt; it restores the unit and sends this object off at speed 500.
 */
using UnityEngine;
using System.Collections;

public class Enemy_16Script : MonoBehaviour
{
    
    private Rigidbody2D rb;
    private bool ufoDoingADelivery;
    private float ufoDeliverySpeed;
    private bool turtleInside;
    public GameObject unitSpitOutPos;
    private bool levelResetForceSpitOut;
    private float rememberVel;
    public GameObject tapBubble;
    public GameObject barHolder;
    public GameObject barMoveIMG;
    private float barMaxYPos;
    private float how_fast_bar_going_down = 220;
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        tapBubble.SetActive (false);
        barHolder.SetActive (false);
        barMaxYPos = 0f;
    }
    void Update()
    {
        if (ufoDoingADelivery == false)
        {
            // Each frame both velocity axes move about 3*deltaTime of the way toward 94% of the
            // unit's velocity, so this object trails slightly behind the unit.
            rb.velocity = new Vector2(Mathf.Lerp(rb.velocity.x, GameInfoController.control.unitScriptRef.rb.velocity.x* 0.94f, Time.deltaTime * 3), Mathf.Lerp(rb.velocity.y, GameInfoController.control.unitScriptRef.rb.velocity.y* 0.94f, Time.deltaTime * 3));
        }
        else
        {
            // During a delivery only x eases toward ufoDeliverySpeed, at 1*deltaTime per frame,
            // while y keeps its physics value.
            rb.velocity = new Vector2(Mathf.Lerp(rb.velocity.x, ufoDeliverySpeed, Time.deltaTime * 1), rb.velocity.y); 
            
            if (turtleInside)
            {
                // Copying velocity and position every frame keeps the hidden unit riding along,
                // and its collider was switched off in doTheDelivery.
                GameInfoController.control.unitScriptRef.rb.velocity = rb.velocity;
                GameInfoController.control.unit.transform.position = transform.position;

                if (Input.touchCount > 0)
                {
                    if (Input.GetTouch(0).phase == TouchPhase.Began)
                    {
                        MouseDown(Input.GetTouch(0).position); 
                    }
                }

            }
        }

        // Floor at y = 40: the position is clamped there and the body is pushed upward.
        if (transform.position.y < 40)
        {
            rb.AddForce(new Vector2(0, 50));
            transform.position = new Vector2(transform.position.x, 40);
        }

        // levelResetForceSpitOut makes this forced release happen at most once, once the camera is
        // within 200 of skipLevelAt while the unit is inside.
        if (Camera.main != null && levelResetForceSpitOut == false)
        {
            if (Camera.main.transform.position.x > GameInfoController.control.skipLevelAt - 200 && turtleInside)
            {
                spitOut(GameInfoController.control.cameraFollowRef.rememberOriginalToTheLeft);
                levelResetForceSpitOut = true;
            }
        }
    }
    public IEnumerator doTheDelivery(float speed)
    {
        tapBubble.SetActive(true);

        GameInfoController.control.unitScriptRef.jetpack_soundsource.enabled = false;

        if (GameInfoController.control.unitScriptRef.spearArrowRef != null)
        {
            GameInfoController.control.unitScriptRef.spearArrowRef.disconnect();
            
        }

        // The unit's x speed at pickup is kept for the release impulse in spitOut.
        rememberVel = GameInfoController.control.unitScriptRef.rb.velocity.x;
        turtleInside = true;
        ufoDoingADelivery = true;
        ufoDeliverySpeed = speed;

        GameInfoController.control.unitScriptRef.allowedToControl = false;
        GameInfoController.control.unitScriptRef.allowedToShootWithGun = false;
        GameInfoController.control.GUIScriptRef.allowedToUseGoodies = false;
        GameInfoController.control.unitScriptRef.unitSpriteRenderer.enabled = false;
        GameInfoController.control.unit.GetComponent<CircleCollider2D>().enabled = false;

        GameInfoController.control.unitScriptRef.cape.gameObject.SetActive(false);
        GameInfoController.control.unitScriptRef.shield_representation.gameObject.SetActive(false);

        GameInfoController.control.cameraFollowRef.objectToFollow = gameObject;
        GameInfoController.control.cameraFollowRef.moveCameraToTheLeft = 1;
        GameInfoController.control.unitScriptRef.rocketActivated = false;
        GameInfoController.control.unitScriptRef.rocketObj.SetActive(false);
        barHolder.SetActive(true);
        // The bar image starts at its top, 0.2, but barMaxYPos stays 0, so the first drop is
        // measured from 0.
        barMoveIMG.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0.2f);

        yield return new WaitForSeconds(0.7f);
        StartCoroutine(barGoDown());
    }
    IEnumerator barGoDown()
    {
        yield return new WaitForSeconds(0.01f);
        // The fall speed grows by 5 from 220 on each step, so the bar drains faster the longer it
        // runs; at deltaTime 0.02 the first step lowers it by 225*0.02 = 4.5.
        how_fast_bar_going_down += 5;
        barMaxYPos -= Time.deltaTime* how_fast_bar_going_down;
        barMoveIMG.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, barMaxYPos);

        // At -232 or lower with the unit still inside, the unit is released and this chain ends;
        // otherwise a new coroutine continues it.
        if (turtleInside)
        { 
            if (barMoveIMG.GetComponent<RectTransform>().anchoredPosition.y <= -232) 
            {
                spitOut(GameInfoController.control.cameraFollowRef.rememberOriginalToTheLeft);
                yield break;
            }

        }
        StartCoroutine(barGoDown());

    }
    private void MouseDown(Vector3 pos)
    {
        AudioController.control.clickMenuSound();
        // A tap raises the bar by 60, so -100 becomes -40; reaching 0.2 or more snaps the image to
        // its top and resets barMaxYPos to 0.
        if (barMoveIMG.GetComponent<RectTransform>().anchoredPosition.y < 0.2f)
        {
            barMaxYPos += 60;

            if (barMaxYPos >= 0.2f)
            {
                barMoveIMG.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0.2f);
                barMaxYPos = 0;
            }

        }
    }

    void spitOut(float prevLeftCamera)
    {
        barHolder.SetActive(false);
        turtleInside = false;
        // A delivery speed of 500 makes Update accelerate this object away once the unit has left.
        ufoDeliverySpeed = 500;
        GameInfoController.control.unit.transform.position = unitSpitOutPos.transform.position;
        GameInfoController.control.unitScriptRef.allowedToControl = true;
        GameInfoController.control.unitScriptRef.allowedToShootWithGun = true;
        GameInfoController.control.GUIScriptRef.allowedToUseGoodies = true;
        GameInfoController.control.unitScriptRef.unitSpriteRenderer.enabled = true;
        GameInfoController.control.unit.GetComponent<CircleCollider2D>().enabled = true;
        GameInfoController.control.unit.transform.SetParent(null);

        // The camera goes back to the unit only if it still has a target.
        if (GameInfoController.control.cameraFollowRef.objectToFollow != null)
        {
            GameInfoController.control.cameraFollowRef.objectToFollow = GameInfoController.control.unit.gameObject;
        }


        GameInfoController.control.cameraFollowRef.moveCameraToTheLeft = prevLeftCamera;
        // Horizontal velocity is cleared before the impulse of four times the remembered x speed
        // and -250 downward; rememberVel 30 gives (120, -250).
        GameInfoController.control.unitScriptRef.rb.velocity = new Vector2(0, GameInfoController.control.unitScriptRef.rb.velocity.y);
        GameInfoController.control.unitScriptRef.rb.AddForce(new Vector2(rememberVel * 4, -250), ForceMode2D.Impulse);
    }
}
