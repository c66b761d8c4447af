using UnityEngine;

/// <summary>
/// The arrow (bow) or spear (ballista) that carries the unit after the shot. The unit rides it on
/// arrowToUnitJoint until something in flight calls disconnect.
/// </summary>
public class bowArrow_Script : MonoBehaviour {

	public HingeJoint2D arrowToUnitJoint;
	public GameObject blood;

	public void disconnect () {
		if (arrowToUnitJoint != null) {
			Destroy (arrowToUnitJoint);
		}
		// The launchers raise the unit's angular drag only while it rides the arrow.
		GameInfoController.control.unitScriptRef.rb.angularDrag = 0f;
		GameInfoController.control.unitScriptRef.spearArrowRef = null;
	}
}
