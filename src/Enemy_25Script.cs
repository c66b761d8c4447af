/*
 * Shows the sprite and gives it a random rock image; rockSprites must be non-empty, since the
 * integer range excludes Length.
 */
using UnityEngine;

public class Enemy_25Script : MonoBehaviour
{
    public GameObject sprite;
    public Sprite[] rockSprites;
    public int randomiser;
    public GameObject small_rock_fab;
    private void Start()
    {
        sprite.SetActive(true);
        randomiser = Random.Range(0, rockSprites.Length);
        sprite.GetComponent<SpriteRenderer>().sprite = rockSprites[randomiser];
    }
}
