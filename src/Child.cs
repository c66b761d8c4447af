using UnityEngine;

/// <summary>
/// Points at a child object that other scripts reach through this component.
/// </summary>
public class Child : MonoBehaviour {

	public GameObject child;
}
