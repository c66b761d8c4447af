/*
 * An obstacle that on spawn sometimes turns into a decorated dead character with a random tilt,
 * the blood sprite, a random spiked character sprite and a random screen name. Its audio plays at
 * volume 1 only when the player is moving faster than 60, and at player speeds above 1500 its
 * collider radius grows to 6.
 */
using UnityEngine;
using UnityEngine.UI;

public class enemy_9Script : MonoBehaviour
{

    AudioSource aud;
    public SpriteRenderer nobloodsprite, bloodsprite;
    public GameObject dead_holder;
    public SpriteRenderer dead_sprite;
    public Text random_name;
    public CircleCollider2D col;
    float remember_radius;

    // Use this for initialization
    void Start()
    {
        // The integer Range gives 0 to 49, so only 46 to 49 pass the test: a 4 in 50 chance.
        int random = Random.Range(0, 50);
        if (random > 45) {
            // dead guy setup
            dead_holder.transform.localEulerAngles = new Vector3(0f, 0f, Random.Range(60f, 90f));
            bloodsprite.gameObject.SetActive(true);
            dead_holder.SetActive(true);
            bloodsprite.enabled = true;
            nobloodsprite.enabled = false;
            dead_sprite.sprite = GameInfoController.control.random_spiked_characters[Random.Range(0, GameInfoController.control.random_spiked_characters.Length)];
            random_name.gameObject.SetActive(true);
            random_name.text = GameInfoController.control.random_screen_names[Random.Range(0, GameInfoController.control.random_screen_names.Length)];
        }

        aud = GetComponent<AudioSource>();
        aud.volume = 0f;
        if (GameInfoController.control.unitScriptRef != null) {
            if (GameInfoController.control.unitScriptRef.rb.velocity.magnitude > 60f) {
                aud.volume = 1f;
            } else {
                aud.volume = 0f;
            }
        } else {
            aud.volume = 0f;
        }

        if (GameInfoController.control.unitScriptRef != null && GameInfoController.control.unitScriptRef.rb.velocity.magnitude > 1500f) {
            // Enlarges the hit radius only when the player's speed exceeds 1500.
            col.radius = 6f;
        }
    }

}
