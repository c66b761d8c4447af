/*
 * Holds two UI Text references that other code reads or sets.
 */
using UnityEngine;
using UnityEngine.UI;

public class TwoTextChilds : MonoBehaviour
{
    public Text child1;
    public Text child2;
}
