/*
 * Gives its object a looping floating motion. Awake picks random amplitudes and speeds from ranges
 * chosen by levelOfMovement. Update then eases the local position and z rotation toward cosine and
 * sine targets each frame. levelOfMovement must be set before Awake runs; values outside 1 to 9
 * leave the fields as they were set.
 */
using UnityEngine;
public class MoverScript : MonoBehaviour
{
	public float randomX;

	public float randomY;

	public float randomRot;

	public float randomTimeX;

	public float randomTimeY;

	public float randomTimeRot;

	public int levelOfMovement = 1;

	public float zPos;

	/// <summary>
	/// Each level sets six values: an amplitude and an angular speed for each of x, y and rotation.
	/// Level 4 allows the widest x and y swing, up to 10, and level 8 the smallest, at most 0.03.
	/// </summary>
	private void Awake()
	{
		if (levelOfMovement == 1)
		{
			randomX = Random.Range(0.05f, 0.2f);
			randomY = Random.Range(0.05f, 0.2f);
			randomRot = Random.Range(0.05f, 0.1f);
			randomTimeX = Random.Range(0.5f, 1f);
			randomTimeY = Random.Range(0.5f, 1f);
			randomTimeRot = Random.Range(0.5f, 1f);
		}
		else if (levelOfMovement == 2)
		{
			randomX = Random.Range(2f, 5f);
			randomY = Random.Range(2f, 5f);
			randomRot = Random.Range(2f, 5f);
			randomTimeX = Random.Range(1f, 4f);
			randomTimeY = Random.Range(1f, 4f);
			randomTimeRot = Random.Range(2f, 5f);
		}
		else if (levelOfMovement == 3)
		{
			randomX = Random.Range(0.2f, 2f);
			randomY = Random.Range(0.2f, 2f);
			randomRot = Random.Range(0.2f, 2f);
			randomTimeX = Random.Range(1f, 4f);
			randomTimeY = Random.Range(1f, 4f);
			randomTimeRot = Random.Range(2f, 5f);
		}
		else if (levelOfMovement == 4)
		{
			randomX = Random.Range(1f, 10f);
			randomY = Random.Range(1f, 10f);
			randomRot = Random.Range(0.5f, 2f);
			randomTimeX = Random.Range(0.2f, 1f);
			randomTimeY = Random.Range(0.2f, 1f);
			randomTimeRot = Random.Range(0.2f, 1f);
		}
		else if (levelOfMovement == 5)
		{
			randomX = Random.Range(0.2f, 1.2f);
			randomY = Random.Range(0.2f, 1.2f);
			randomRot = Random.Range(0.5f, 8f);
			randomTimeX = Random.Range(0.2f, 0.5f);
			randomTimeY = Random.Range(0.2f, 0.5f);
			randomTimeRot = Random.Range(1f, 8f);
		}
		else if (levelOfMovement == 6)
		{
			randomX = Random.Range(0.2f, 2.2f);
			randomY = Random.Range(0.2f, 2.2f);
			randomRot = Random.Range(0.02f, 0.2f);
			randomTimeX = Random.Range(0.2f, 0.5f);
			randomTimeY = Random.Range(0.2f, 0.5f);
			randomTimeRot = Random.Range(0.02f, 0.3f);
		}
		else if (levelOfMovement == 7)
		{
			randomX = Random.Range(0.02f, 0.08f);
			randomY = Random.Range(0.02f, 0.08f);
			randomRot = Random.Range(0.02f, 0.8f);
			randomTimeX = Random.Range(2f, 5f);
			randomTimeY = Random.Range(2f, 5f);
			randomTimeRot = Random.Range(2f, 8f);
		}
		else if (levelOfMovement == 8)
		{
			randomX = Random.Range(0.01f, 0.03f);
			randomY = Random.Range(0.01f, 0.03f);
			randomRot = Random.Range(0.1f, 0.3f);
			randomTimeX = Random.Range(0.2f, 1f);
			randomTimeY = Random.Range(0.2f, 1f);
			randomTimeRot = Random.Range(2f, 4f);
		}
		else if (levelOfMovement == 9)
		{
			randomX = Random.Range(0.01f, 0.2f);
			randomY = Random.Range(0.01f, 0.2f);
			randomRot = Random.Range(0.5f, 6.3f);
			randomTimeX = Random.Range(0.2f, 1f);
			randomTimeY = Random.Range(0.2f, 1f);
			randomTimeRot = Random.Range(1f, 4f);
		}
	}

	private void Update()
	{
		// The target traces a cosine/sine path over time since level load. With randomX 0.1 and
		// randomTimeX 1, target x moves between -0.1 and 0.1 with a period of about 6.28 s, before
		// the scaling by 3 below.
		Vector3 targetPosition = new Vector3(Mathf.Cos(Time.timeSinceLevelLoad * randomTimeX) * randomX, Mathf.Sin(Time.timeSinceLevelLoad * randomTimeY) * randomY, zPos);
		// Lerping by deltaTime closes a fraction of the remaining gap each frame, so the object
		// trails the target instead of jumping.
		transform.localPosition = Vector3.Lerp(transform.localPosition, targetPosition * 3f, Time.deltaTime);
		float angle = Mathf.Cos(Time.timeSinceLevelLoad * randomTimeRot) * randomRot;
		// Only the z angle is kept, so any x or y rotation is dropped. The target is the cosine
		// value times 5 degrees: randomRot 0.1 swings between -0.5 and 0.5.
		Quaternion currentRotation = Quaternion.AngleAxis(transform.localRotation.eulerAngles.z, Vector3.forward);
		Quaternion targetRotation = Quaternion.AngleAxis(angle * 5f, Vector3.forward);
		transform.localRotation = Quaternion.Slerp(currentRotation, targetRotation, Time.deltaTime);
	}
}
