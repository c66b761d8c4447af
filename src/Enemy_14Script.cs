using UnityEngine;

public class Enemy_14Script : MonoBehaviour
{
    //Script to control the starfish, reasonably basic one here
    private float speedX;
    public SpriteRenderer blood;
    void Start()
    {
        speedX = 4;
    }
    void Update()
    {

        // Moves left at 4 units per second, independent of frame rate.
        transform.position = new Vector2(transform.position.x - (Time.deltaTime * speedX), transform.position.y);
    }
}
