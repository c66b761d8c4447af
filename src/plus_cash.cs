using UnityEngine;

/// <summary>
/// The "+cash" icon shown where cash was earned. It rises and removes itself.
/// </summary>
public class plus_cash : MonoBehaviour {

	public int how_much;

	void Start () {
		Destroy (gameObject, 1f);
	}

	void Update () {
		transform.position = new Vector3 (transform.position.x, transform.position.y + Time.deltaTime, transform.position.z);
	}
}
