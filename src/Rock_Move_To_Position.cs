using UnityEngine;

/// <summary>
/// A debris piece of a broken rock: it flies from where it was spawned to a random nearby position.
/// </summary>
public class Rock_Move_To_Position : MonoBehaviour {

	public GameObject child;
	public Sprite[] rock_sprites;

	private Vector3 target;

	void Start () {
		target = transform.position + new Vector3 (Random.Range (-2f, 2f), Random.Range (-2f, 2f));
	}

	void Update () {
		transform.position = Vector3.Lerp (transform.position, target, Time.deltaTime * 5f);
	}
}
