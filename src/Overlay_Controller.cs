using UnityEngine;

/// <summary>
/// Colour overlay over the level. Below the space height it eases back to the level's own colour;
/// above it StarsScript tints it towards space_overlay_color.
/// </summary>
public class Overlay_Controller : MonoBehaviour {

	public SpriteRenderer overlay;
	public Color rememeber_currently_used_color;
	public Color space_overlay_color;
	public float speed_of_overlay_change = 6f;

	void Start () {
		rememeber_currently_used_color = overlay.color;
	}

	void Update () {
		GameInfoController cc = GameInfoController.control;
		if (cc.unit != null && cc.unit.transform.position.y <= 600f) {
			overlay.color = Color.Lerp (overlay.color, rememeber_currently_used_color, Time.deltaTime * (speed_of_overlay_change * cc.delta_time_multiplier));
		}
	}
}
