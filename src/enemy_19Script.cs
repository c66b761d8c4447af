using UnityEngine;

//This is to act as the banana peel that makes the character slide uncontrolably when 
//he stepps on the object
public class enemy_19Script : MonoBehaviour
{
    public bool allowedToWalk = true;
    private float bananaWalkSpeed = 4;
    void Update()
    {
        // allowedToWalk can be switched off from elsewhere to stop the peel from drifting left at
        // 4 units per second.
        if (allowedToWalk)
        {
            transform.position = new Vector2(transform.position.x - (Time.deltaTime * bananaWalkSpeed), transform.position.y);
        }
        
    }
}
