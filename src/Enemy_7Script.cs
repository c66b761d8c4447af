/*
 * A pickup. When randomizeItem is called, it rolls an integer and picks a coin, cash bag, bullets
 * or shell from ranges configured in GameInfoController. The choice is recorded in
 * whichOneCurrently, and the item deactivates itself when bullets or shells aren't allowed. The
 * same call enables an extra collider when the player is fast. CheckSound turns the pickup's audio
 * on above a player speed of 60, and ChangeParent moves it under the pools object.
 */
using UnityEngine;

public class Enemy_7Script : MonoBehaviour {
    public CircleCollider2D col;
    public BoxCollider2D extra_col;
    AudioSource aud;
    public Sprite cashbag, coin, bullets, shell;
    public SpriteRenderer sr;
    public int whichOneCurrently;
    // cashbag=2   coin=3  bullets=1   shells=4
    public Sprite[] plus_sprites;
    public SpriteRenderer plus;
    GameInfoController cc;
    Rigidbody2D _rb;
    GameOverWindowScript gow_script_ref;

    void Start() {
        aud = GetComponent<AudioSource>();
        aud.enabled = false;
        aud.volume = 0f;
        cc = GameInfoController.control;
        // Caches the player's body at Start; CheckSound reads its speed.
        _rb = GameInfoController.control.unitScriptRef.rb;
        gow_script_ref = GameInfoController.control.GUIScriptRef.gameOverWindow.GetComponent<GameOverWindowScript>();
    }


    public void randomizeItem() {
        // The integer Random.Range excludes items_spawn_max. Ranges are tested in order and the
        // first match wins; a roll that matches none leaves the sprites and whichOneCurrently as
        // they were. The coin range ends at cash_small_possibility itself, while the other ranges
        // end at their start offset plus their possibility.
        int item = Random.Range(cc.items_spawn_min, cc.items_spawn_max);
        if ((item >= cc.cash_small_start_offset) && (item < cc.cash_small_possibility)) {
            sr.sprite = coin;
            plus.sprite = plus_sprites[1];
            whichOneCurrently = 3;
        } else if ((item >= cc.cash_big_start_offset) && (item < (cc.cash_big_start_offset + cc.cash_big_possibility))) {
            sr.sprite = cashbag;
            plus.sprite = plus_sprites[2];
            whichOneCurrently = 2;
        } else if ((item >= cc.bullets_start_offset) && (item < (cc.bullets_start_offset + cc.bullets_possibility))) {
            // Bullets are offered only while the player is below y 400; above that the pickup
            // deactivates. The bullets branch leaves the plus sprite unchanged.
            if (GameInfoController.control.unit.transform.position.y < 400f) {
                sr.sprite = bullets;
                whichOneCurrently = 1;
            } else {
                gameObject.SetActive(false);
            }
        } else if ((item >= cc.shells_start_offset) && (item < (cc.shells_start_offset + cc.shells_possibility))) {
            // Shells are offered only while the game-over window's temp_shell_num is under 15;
            // otherwise the pickup deactivates.
            if (gow_script_ref.temp_shell_num < 15) {
                sr.sprite = shell;
                plus.sprite = plus_sprites[0];
                whichOneCurrently = 4;
            } else {
                gameObject.SetActive(false);
            }
        }
        // checking the player's speed, if it's too low then we should disable the extra collider
        if (GameInfoController.control.unitScriptRef.rb.velocity.magnitude > GameInfoController.control.unitScriptRef.speed_needed_to_make_colliders_big) {
            extra_col.enabled = true;
        } else {
            extra_col.enabled = false;
        }
    }

    public void ChangeParent() {
        gameObject.transform.SetParent(GameInfoController.control.pools.transform);
    }

    public void CheckSound() {
        // Fetches the audio source here if Start has not set it yet.
        if(aud == null) {
            aud = GetComponent<AudioSource>();
        }
        if (GameInfoController.control.unit != null && _rb != null)
        {
            // Above 60 the audio is enabled at full volume and set to play on awake. Otherwise it
            // is muted, and its enabled state is left as it was.
            if (_rb.velocity.magnitude > 60f)
            {
                aud.enabled = true;
                aud.volume = 1f;
                aud.playOnAwake = true;
            }
            else
            {
                aud.volume = 0f;
                aud.playOnAwake = false;
            }
        }
        else
        {
            aud.volume = 0f;
            aud.playOnAwake = false;
        }
    }
}
