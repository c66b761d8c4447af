/*
 * Turns off its own Animator when StopAnimator is called.
 */
using UnityEngine;

public class Enemy_21Script : MonoBehaviour
{
    private void Start()
    {
    }
    public void StopAnimator()
    {
        GetComponent<Animator>().enabled = false;
    }
}
