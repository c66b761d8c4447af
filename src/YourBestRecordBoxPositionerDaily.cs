using UnityEngine;

/// <summary>
/// The marker of the daily distance record. UnitScript enables it at game over only when the unit
/// has gone past the daily record, so it moves to where the unit stopped.
/// </summary>
public class YourBestRecordBoxPositionerDaily : MonoBehaviour {

	void Update () {
		Transform unit = GameInfoController.control.unit.transform;
		transform.position = new Vector3 (unit.position.x, transform.position.y, transform.position.z);
	}
}
