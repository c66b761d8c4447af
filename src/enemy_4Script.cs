/*
 * Gives this enemy a small random chance at start to play its animation and show a random spiked
 * character sprite and screen name.
 */
using UnityEngine;

public class enemy_4Script : MonoBehaviour {


    public SpriteRenderer dead; 
	// Use this for initialization
	void Start () {

        int totalChances = 50;
        int chance = Random.Range(0, totalChances);

        // The integer Random.Range excludes its upper bound, so chance runs 0 to 49 and only 46 to
        // 49 pass: 4 in 50, or 8%.
        if (chance > 45) {
            GetComponent<Animator>().enabled = true;
            GetComponent<Animator>().Play("enemy_4Animation", -1, 0);
            GetComponent<Animator>().speed = 1;
            dead.enabled = true;
            dead.gameObject.SetActive(true);
            dead.sprite = GameInfoController.control.random_spiked_characters[Random.Range(0, GameInfoController.control.random_spiked_characters.Length)];
            random_name.text = GameInfoController.control.random_screen_names[Random.Range(0, GameInfoController.control.random_screen_names.Length)];
        }
	}

    public UnityEngine.UI.Text random_name; 
	
	
}
