/*
 * Holds a single integer identifier on its GameObject.
 */
using UnityEngine;
public class ID : MonoBehaviour
{
	public int IDnum;
}
