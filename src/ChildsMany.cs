using UnityEngine;

/// <summary>
/// Points at several child objects that other scripts reach through this component.
/// </summary>
public class ChildsMany : MonoBehaviour {

	public GameObject[] child;
}
