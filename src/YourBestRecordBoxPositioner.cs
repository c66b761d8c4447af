using UnityEngine;

/// <summary>
/// The "your best" marker of the distance record. Enabled at game over: when the unit has gone
/// past the record, the marker moves to where the unit stopped.
/// </summary>
public class YourBestRecordBoxPositioner : MonoBehaviour {

	void Update () {
		GameInfoController cc = GameInfoController.control;
		if (cc.unit.transform.position.x + cc.distanceOffsetter90000 >= cc.distanceRecord) {
			transform.position = new Vector3 (cc.unit.transform.position.x, transform.position.y, transform.position.z);
		}
	}
}
