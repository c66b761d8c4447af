/*
 * Moves its object after a followed target on each physics step. The position leads a little along
 * the player's Rigidbody2D velocity, and the main orthographic camera widens as speed rises. At
 * start the device is sorted into phone or tablet by pixel size and physical diagonal. The camera
 * aspect ratio then picks the zoom limits, a horizontal lead and a minimum height. CannonScript
 * overwrites originalYpos while framing a cannon and restores it from rememberOriginalYPos, so
 * both values must be set before any shot.
 */
using System.Collections;
using UnityEngine;

public class CameraFollow : MonoBehaviour {

	public GameObject objectToFollow;
	/// <summary>
	/// Blend factor between 0 and 1 that selects a size between minZoom and _maxZoom; it eases
	/// toward the player's speed times 0.004.
	/// </summary>
	private float _zoom;
	private float _maxZoom = 6.5f;
	public float minZoom;
	public float originalYpos;
	public float moveCameraToTheLeft;
	public float rememberOriginalYPos;
	private Vector2 zpositionfix;
	private float yFix;
	private Vector3 pos;
	private float camera_follow_fix;
	public float rememberOriginalToTheLeft;
	bool is_a_tablet;

	void Check_If_Tablet ()
	{
		
		//edge case for when portrait mode is activated
		float longestScreenSide;
		if (Screen.width > Screen.height)
		{
			longestScreenSide = Screen.width;
		}
		else
		{
			longestScreenSide = Screen.height;
		}

		if (longestScreenSide < 800)
		{
			is_a_tablet = false;
		}

		//calculate inches screen
		float screenWidth = Screen.width / Screen.dpi;
		float screenHeight = Screen.height / Screen.dpi;
		// Physical diagonal: 1920x1080 at 400 dpi gives 4.8 by 2.7 inches, about 5.5 inches, which
		// is under the 6.5 inch tablet threshold.
		float diagonalInches = Mathf.Sqrt(Mathf.Pow(screenWidth, 2) + Mathf.Pow(screenHeight, 2));

		if (diagonalInches >= 6.5f)
		{
			is_a_tablet = true;
		}

		//dubug force tablet or phone function
		if (GameInfoController.control.force_phone_or_tablet_resolution == 1)
		{
			is_a_tablet = false;
		} else if (GameInfoController.control.force_phone_or_tablet_resolution == 2)
		{
			is_a_tablet = true;
		}
	}

	// Use this for initialization
	void Start() {


		Check_If_Tablet ();

		if (!is_a_tablet) {

			Debug.Log("is a phone");

			//selecting optimal zoom menu
			if (Camera.main.aspect >= 1.7f) {
				minZoom = 4.4f;
				_maxZoom = 6.0f;
				moveCameraToTheLeft = 3.5f;
				originalYpos = 1.8f;
				camera_follow_fix = 0.003f;
			} else if (Camera.main.aspect >= 1.5f) {
				minZoom = 5.64f;
				_maxZoom = 7.2f;
				moveCameraToTheLeft = 3.5f;
				originalYpos = 3.24f;
				camera_follow_fix = 0.003f;
			} else {
				minZoom = 5.64f;
				_maxZoom = 7.2f;
				moveCameraToTheLeft = 2.7f;
				originalYpos = 3.24f;
				camera_follow_fix = 0.003f;
			}
		
		}else{
			
			Debug.Log("is a tablet");
			
			if (Camera.main.aspect >= 1.7f) {
				minZoom = 5.5f;
				_maxZoom = 6.5f;
				moveCameraToTheLeft = 3.5f;
				originalYpos = 3.65f;
				camera_follow_fix = 0.003f;
			}else{
				minZoom = 7.00f;
				_maxZoom = 8.0f;
				moveCameraToTheLeft = 4.5f;
				originalYpos = 5.1f;
				camera_follow_fix = 0.003f;
			}
			
		}
		
		// These copies let cannon framing overwrite originalYpos and let ShootTurret put the
		// device value back afterwards.
		rememberOriginalYPos = originalYpos;
		rememberOriginalToTheLeft = moveCameraToTheLeft;

		GameInfoController.control.StartOnGame ();
		GameInfoController.control.StartCoroutine (GameInfoController.control.FindJsonFile ());
		StartCoroutine (Late_Start ());
	}

	IEnumerator Late_Start() {

		yield return new WaitForSeconds (2f);
		
		//_____________________debug zoom out function_____________________
		
		if (GameInfoController.control.zoom_out_for_testing) {
			minZoom = 18f;
			_maxZoom = 20.0f;
			moveCameraToTheLeft = 4.5f;
			originalYpos = 16.4f;
			camera_follow_fix = 0.003f;
			rememberOriginalYPos = originalYpos;
			rememberOriginalToTheLeft = moveCameraToTheLeft;
		}			
	}
	
	public void Restart(){
		GameInfoController.control.StartOnGame ();

		transform.position = Vector2.zero;
	}
	
	void FixedUpdate () {
		if (objectToFollow != null)
		{
			zpositionfix = new Vector2 (objectToFollow.transform.position.x + moveCameraToTheLeft, objectToFollow.transform.position.y);
			// Velocity is clamped to _zoom times speed times camera_follow_fix, so at speed 100
			// with _zoom 0.4 the lead is at most 0.12 units.
			transform.position = zpositionfix + Vector2.ClampMagnitude (GameInfoController.control.unitScriptRef.rb.velocity, _zoom * (GameInfoController.control.unitScriptRef.rb.velocity.magnitude * camera_follow_fix));
			// Full zoom-out needs a speed of 250 or more; inside FixedUpdate, Time.deltaTime
			// returns the fixed step.
			_zoom = Mathf.Lerp (_zoom, Mathf.Clamp (GameInfoController.control.unitScriptRef.rb.velocity.magnitude * 0.004f, 0f, 1f), Time.deltaTime * 4f);

			Camera.main.orthographicSize = Mathf.Lerp (minZoom, _maxZoom, _zoom);
			// The extra height equals the orthographic size minus minZoom, so originalYpos minus
			// the size stays fixed when clamped. For example, minZoom 4.4, _maxZoom 6.0 and _zoom
			// 0.5 give size 5.2 and yFix 1.8 + 0.8 = 2.6.
			yFix = originalYpos + Mathf.Lerp (0f, _maxZoom - minZoom, _zoom);
			if (transform.position.y < yFix) {
				pos = transform.position;
				pos.y = yFix;
				transform.position = pos;
			}
		}
	}
}
