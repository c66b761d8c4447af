using UnityEngine;

/// <summary>
/// Local notifications. Switched on by GameInfoController once the tuning values are read.
/// </summary>
public class Notifications : MonoBehaviour {
}
