/*
 * Runs one launch cannon. On start it reads shot power and turn speed for its object name, frames
 * the shared camera and hides its power bar. Until the shot happens, Update passes touch input to
 * TurretControl, which turns the barrel toward the finger within limits and runs the power bar
 * animation; the bar's mask height becomes _strength. Releasing the touch calls ShootTurret, which
 * puts the player unit at the barrel end, applies an impulse, hands the camera back to
 * CameraFollow and restores its height. A check every two seconds destroys the cannon once the
 * player is far ahead.
 */
using System.Collections;
using UnityEngine;


public class CannonScript : MonoBehaviour {
	/// <summary>
	/// StartCall sets this back to true, and SetCannonStrength, which runs after that reset, clears
	/// it only for cannon8; while it is false, slowUpdate never destroys the cannon.
	/// </summary>
	public bool allowed_to_be_destroyed = true;
	private Vector3 mousePos;
	bool hasClickedWhileInCannon;
	public GameObject turret, turretEnd, secondTurret;
	private bool _hasShot;
	/// <summary>
	/// Unit vector from the barrel end back toward the turret pivot; the negative impulse factor in
	/// ShootTurret flips it to point out of the barrel.
	/// </summary>
	private Vector2 _turretDirection;
	private bool _aiming;
	/// <summary>
	/// Power bar mask height times 0.05, so a height of 100 gives 5.
	/// </summary>
	private float _strength;
	public float turretStrength;
	/// <summary>
	/// It is added to the negated strength product, so -20 adds 20 units of impulse in the firing
	/// direction.
	/// </summary>
	public float turretLowestOffSet;
	public UnitScript unit;
	public GameObject CameraFollowRef;
	public Animator anim;
	public GameObject powerBar;
	public RectTransform powerBarMaskStrengthRef;
	private RectTransform settingsBTNRect;

	//SHOOTING-PHONESIZE
	private Vector2 _pos1;
	private Vector2 _pos1Converted;

	/// <summary>
	/// Names must match exactly. Any other name keeps the inspector values of turretStrength,
	/// cannon_rotate_speed and turretLowestOffSet. Each match adds its id to list_of_hit_items
	/// every time this runs.
	/// </summary>
	void SetCannonStrength(){
		if (transform.gameObject.name == "cannon1") {
			turretStrength = GameInfoController.control.cannon_1_shoot_power;
			cannon_rotate_speed = GameInfoController.control.cannon_1_rotate_speed;
			turretLowestOffSet = -20f;

			//for badges
			if (gameObject.name == "cannon1") {
				GameInfoController.control.list_of_hit_items.Add (11);
			}
		}else if (transform.gameObject.name == "enemy_11") {
			turretStrength = GameInfoController.control.cannon_1_shoot_power;
			cannon_rotate_speed = GameInfoController.control.cannon_1_rotate_speed;
			turretLowestOffSet = -20f;
			GameInfoController.control.list_of_hit_items.Add (11);

		}else if (transform.gameObject.name == "cannon2") {
			turretStrength = GameInfoController.control.cannon_2_shoot_power;
			cannon_rotate_speed = GameInfoController.control.cannon_2_rotate_speed;
			turretLowestOffSet = -20f;
			GameInfoController.control.list_of_hit_items.Add (39);
		}else if (transform.gameObject.name == "cannon4") {
			turretStrength = GameInfoController.control.cannon_4_shoot_power;
			cannon_rotate_speed = GameInfoController.control.cannon_4_rotate_speed;
			turretLowestOffSet = -20f;
			GameInfoController.control.list_of_hit_items.Add (38);
		}else if (transform.gameObject.name == "cannon6") {
			turretStrength = GameInfoController.control.cannon_6_shoot_power;
			cannon_rotate_speed = GameInfoController.control.cannon_6_rotate_speed;
			turretLowestOffSet = -20f;
			GameInfoController.control.list_of_hit_items.Add (36);
		}else if (transform.gameObject.name == "cannon8") {
			turretStrength = GameInfoController.control.cannon_8_shoot_power;
			cannon_rotate_speed = GameInfoController.control.cannon_8_rotate_speed;
			turretLowestOffSet = -20f;
			GameInfoController.control.list_of_hit_items.Add (42);
			allowed_to_be_destroyed = false;
		}else if (transform.gameObject.name == "cannon9") {
			turretStrength = GameInfoController.control.cannon_9_shoot_power;
			cannon_rotate_speed = GameInfoController.control.cannon_9_rotate_speed;
			turretLowestOffSet = -20f;
			GameInfoController.control.list_of_hit_items.Add (28);
		}
	}
	public float cannon_rotate_speed;
	bool hasSetBarAnimations;
	/// <summary>
	/// The per-cannon clip starts from time 0 only on the first aiming frame; after that
	/// TurretControl just re-enables the Animator so the bar carries on. Names with no clip here,
	/// such as enemy_11, still set the flag.
	/// </summary>
	void SetBarAnimation(){
		if (!hasSetBarAnimations) {
			if (gameObject.name == "cannon1") {
				powerBar.GetComponent<Animator> ().Play ("cannon1BarAnimation", -1, 0f);
				powerBar.GetComponent<Animator> ().speed = 1;
			} else if (gameObject.name == "cannon2") {
				powerBar.GetComponent<Animator> ().Play ("cannon2BarAnimation", -1, 0f);
				powerBar.GetComponent<Animator> ().speed = 1;
			} else if (gameObject.name == "cannon4") {
				powerBar.GetComponent<Animator> ().Play ("cannon4BarAnimation", -1, 0f);
				powerBar.GetComponent<Animator> ().speed = 1;
			} else if (gameObject.name == "cannon6") {
				powerBar.GetComponent<Animator> ().Play ("cannon6BarAnimation", -1, 0f);
				powerBar.GetComponent<Animator> ().speed = 1;
			} else if (gameObject.name == "cannon8") {
				powerBar.GetComponent<Animator> ().Play ("cannon8BarAnimation", -1, 0f);
				powerBar.GetComponent<Animator> ().speed = 1;
			} else if (gameObject.name == "cannon9") {
				powerBar.GetComponent<Animator> ().Play ("cannon9BarAnimation", -1, 0f);
				powerBar.GetComponent<Animator> ().speed = 1;
			} else if (gameObject.name == "cannon10") {
				powerBar.GetComponent<Animator> ().Play ("cannon10BarAnimation", -1, 0f);
				powerBar.GetComponent<Animator> ().speed = 1;
			}

			hasSetBarAnimations = true;
		}
	}

	public GameObject bubbleHolder;
	void Start(){

		// StartCall caches the unit, settings button, Animator and power bar references that
		// Update, TurretControl and ShootTurret read.
		StartCall ();
		StartCoroutine (slowUpdate ());
		StartCoroutine (Late_Start ());
	}


	IEnumerator Late_Start(){
		
		yield return new WaitForSeconds (2f);
		// After two seconds the cannon fires by itself with the fixed per-cannon values chosen in
		// ShootTurret.
		if (GameInfoController.control.automatic_cash_collecting || GameInfoController.control.automatic_cannon_shooting_at_100_percent) {
			ShootTurret ();
		}
	
	}
	/// <summary>
	/// Every two seconds it removes the cannon once the player unit is more than 30 units to its
	/// right, for example a cannon at x 10 and the unit at x 41.
	/// </summary>
	IEnumerator slowUpdate(){
		yield return new WaitForSeconds (2f);
		//security function for when cannons tag getter destroyes itself when the player is far beyond the cannon
		if (Camera.main != null) {
			if (GameInfoController.control.unit.transform.position.x > gameObject.transform.position.x + 30f) {
				if (allowed_to_be_destroyed) {
					if (gameObject.name != "enemy_11") {
						// The enemy_11 name protects it only until ShootTurret renames it after
						// firing; from then on this check can remove it too.
						Destroy (gameObject);
						yield break;
					}
				}
			}
		}
		// Reschedules by starting a fresh run of this coroutine; the yield break above ends the
		// chain once the object is destroyed.
		StartCoroutine (slowUpdate ());
	}

	/// <summary>
	/// Stops CameraFollow tracking by clearing its target, moves the camera's grandparent two units
	/// right of this cannon, and frames it at height 3. ShootTurret sets the target again.
	/// </summary>
	public void Enemy_11_CameraSettings(){
		GameInfoController.control.cameraFollowRef.objectToFollow = null;
		Camera.main.transform.parent.parent.transform.position = new Vector2 (transform.position.x + 2f, transform.position.y);


		// The float aspect is compared with double literals: 16:9 (about 1.78) takes the first
		// branch, exactly 1.5 the second, and 4:3 the last.
		if (Camera.main.aspect >= 1.7) {
			Camera.main.orthographicSize = 4.4f;
			GameInfoController.control.cameraFollowRef.originalYpos = 3f;
			GameInfoController.control.cameraFollowRef.transform.position = new Vector2 (Camera.main.transform.position.x, GameInfoController.control.cameraFollowRef.originalYpos);
		}else if (Camera.main.aspect >= 1.5) {
			Camera.main.orthographicSize = 5f;
			GameInfoController.control.cameraFollowRef.originalYpos = 3f;
			GameInfoController.control.cameraFollowRef.transform.position = new Vector2 (Camera.main.transform.position.x, GameInfoController.control.cameraFollowRef.originalYpos);
		}else{
			Camera.main.orthographicSize = 5f;
			GameInfoController.control.cameraFollowRef.originalYpos = 3f;
			GameInfoController.control.cameraFollowRef.transform.position = new Vector2 (Camera.main.transform.position.x, GameInfoController.control.cameraFollowRef.originalYpos);
		}
	}

	public void StartCall(){
		// Found by exact GameObject name; ShootTurret reads the CameraFollow component from it.
		CameraFollowRef = GameObject.Find ("CAMERA_MAIN (holder)");
		unit = GameInfoController.control.unit.GetComponent<UnitScript> ();
		settingsBTNRect = GameInfoController.control.settings_button_ref.GetComponent<RectTransform> ();
		GameInfoController.control.unitScriptRef.rb = unit.GetComponent<Rigidbody2D> ();
		GameInfoController.control.unitScriptRef.rb.AddForce (_turretDirection * 30f, ForceMode2D.Impulse);
		anim = GetComponent<Animator>();
		// The cannon Animator stays off until the first aiming touch turns it on.
		anim.enabled = false;
		turret.transform.rotation = Quaternion.identity;
		powerBar.GetComponent<Animator> ().enabled = false;
		powerBar.SetActive (false);
		allowed_to_be_destroyed = true;
	
		SetCannonStrength();
		// Per-cannon framing sets the orthographic size directly and overwrites
		// CameraFollow.originalYpos, keeping the holder's x. ShootTurret later restores
		// originalYpos from rememberOriginalYPos. cannon4 and cannon6 share one set of values
		// below.
		if (gameObject.name == "cannon1") {
			if (Camera.main.aspect >= 1.7) {
				Camera.main.orthographicSize = 4.4f;
				GameInfoController.control.cameraFollowRef.originalYpos = 3f;
				GameInfoController.control.cameraFollowRef.transform.position = new Vector2 (Camera.main.transform.position.x, GameInfoController.control.cameraFollowRef.originalYpos);
			}else if (Camera.main.aspect >= 1.5) {
				Camera.main.orthographicSize = 5f;
				GameInfoController.control.cameraFollowRef.originalYpos = 3f;
				GameInfoController.control.cameraFollowRef.transform.position = new Vector2 (Camera.main.transform.position.x, GameInfoController.control.cameraFollowRef.originalYpos);
			}else{
				Camera.main.orthographicSize = 5f;
				GameInfoController.control.cameraFollowRef.originalYpos = 3f;
				GameInfoController.control.cameraFollowRef.transform.position = new Vector2 (Camera.main.transform.position.x, GameInfoController.control.cameraFollowRef.originalYpos);
			}
		}
		if (gameObject.name == "cannon2") {
			if (Camera.main.aspect >= 1.7) {
				Camera.main.orthographicSize = 5f;
				GameInfoController.control.cameraFollowRef.originalYpos = 3.3f;
				GameInfoController.control.cameraFollowRef.transform.position = new Vector2 (Camera.main.transform.position.x, GameInfoController.control.cameraFollowRef.originalYpos);
			}else if (Camera.main.aspect >= 1.5) {
				Camera.main.orthographicSize = 5.6f;
				GameInfoController.control.cameraFollowRef.originalYpos = 3.5f;
				GameInfoController.control.cameraFollowRef.transform.position = new Vector2 (Camera.main.transform.position.x, GameInfoController.control.cameraFollowRef.originalYpos);
			}else{
				Camera.main.orthographicSize = 5.7f;
				GameInfoController.control.cameraFollowRef.originalYpos = 3.5f;
				GameInfoController.control.cameraFollowRef.transform.position = new Vector2 (Camera.main.transform.position.x, GameInfoController.control.cameraFollowRef.originalYpos);
			}
		}
		if (gameObject.name == "cannon4" || gameObject.name == "cannon6") {
			if (Camera.main.aspect >= 1.7) {
				Camera.main.orthographicSize = 4.7f;
				GameInfoController.control.cameraFollowRef.originalYpos = 2.3f;
				GameInfoController.control.cameraFollowRef.transform.position = new Vector2 (Camera.main.transform.position.x, GameInfoController.control.cameraFollowRef.originalYpos);
			}else if (Camera.main.aspect >= 1.5) {
				Camera.main.orthographicSize = 4.7f;
				GameInfoController.control.cameraFollowRef.originalYpos = 2.2f;
				GameInfoController.control.cameraFollowRef.transform.position = new Vector2 (Camera.main.transform.position.x, GameInfoController.control.cameraFollowRef.originalYpos);
			}else{
				Camera.main.orthographicSize = 5.5f;
				GameInfoController.control.cameraFollowRef.originalYpos = 3.25f;
				GameInfoController.control.cameraFollowRef.transform.position = new Vector2 (Camera.main.transform.position.x, GameInfoController.control.cameraFollowRef.originalYpos);
			}
		}
		if (gameObject.name == "cannon8") {
			if (Camera.main.aspect >= 1.7) {
				Camera.main.orthographicSize = 7.7f;
				GameInfoController.control.cameraFollowRef.originalYpos = 5.22f;
				GameInfoController.control.cameraFollowRef.transform.position = new Vector2 (Camera.main.transform.position.x, GameInfoController.control.cameraFollowRef.originalYpos);
			}else if (Camera.main.aspect >= 1.5) {
				Camera.main.orthographicSize = 8.55f;
				GameInfoController.control.cameraFollowRef.originalYpos = 6.66f;
				GameInfoController.control.cameraFollowRef.transform.position = new Vector2 (Camera.main.transform.position.x, GameInfoController.control.cameraFollowRef.originalYpos);
			}else{
				Camera.main.orthographicSize = 8.55f;
				GameInfoController.control.cameraFollowRef.originalYpos = 6.66f;
				GameInfoController.control.cameraFollowRef.transform.position = new Vector2 (Camera.main.transform.position.x, GameInfoController.control.cameraFollowRef.originalYpos);
			}
		}
		if (gameObject.name == "cannon9") {
			if (Camera.main.aspect >= 1.7) {
				Camera.main.orthographicSize = 6.2f;
				GameInfoController.control.cameraFollowRef.originalYpos = 4.26f;
				GameInfoController.control.cameraFollowRef.transform.position = new Vector2 (Camera.main.transform.position.x, GameInfoController.control.cameraFollowRef.originalYpos);
			}else if (Camera.main.aspect >= 1.5) {
				Camera.main.orthographicSize = 6f;
				GameInfoController.control.cameraFollowRef.originalYpos = 4.6f;
				GameInfoController.control.cameraFollowRef.transform.position = new Vector2 (Camera.main.transform.position.x, GameInfoController.control.cameraFollowRef.originalYpos);
			}else{
				Camera.main.orthographicSize = 7f;
				GameInfoController.control.cameraFollowRef.originalYpos = 4.6f;
				GameInfoController.control.cameraFollowRef.transform.position = new Vector2 (Camera.main.transform.position.x, GameInfoController.control.cameraFollowRef.originalYpos);
			}
		}
	}
	void Update() {

		// Input and power reading pause while the fade object is active.
		if (!GameInfoController.control.fade.gameObject.activeSelf) {
			// After the shot, or while the pre-game message window is shown, touches no longer
			// reach the cannon.
			if (!_hasShot && !GameInfoController.control.GUIScriptRef.message_before_game_window.activeSelf && Camera.main != null) {
				TurretControl ();
			}
			if (_aiming && !_hasShot) {
				// Read on every aiming frame, so the shot uses the animated mask height from the
				// last frame before release.
				_strength = Mathf.Abs((powerBarMaskStrengthRef.rect.height)* 0.05f);
			}
		}
	}
		
	void ShootTurret() {
		if (GameInfoController.control.music_activated) {
			GameInfoController.control.Set_Music ();
		}
		// Velocity is zeroed first so the impulse below sets the launch speed from rest instead of
		// adding to leftover motion.
		GameInfoController.control.unitScriptRef.rb.velocity = new Vector2 (0f, 0f);
		GameInfoController.control.unitScriptRef.allowedToControl = true;
		GameInfoController.control.unitScriptRef.allowedToShootWithGun = true;
		GameInfoController.control.GUIScriptRef.allowedToUseGoodies = true;
		bubbleHolder.SetActive (false);
		_hasShot = true;
		unit.transform.position = new Vector3(turretEnd.transform.position.x, turretEnd.transform.position.y, unit.transform.position.z);
		unit.gameObject.SetActive (true);
		_turretDirection = (turret.transform.position - turretEnd.transform.position).normalized; 
		if (!GameInfoController.control.automatic_shooting_gun_for_testing && !GameInfoController.control.automatic_jetpack_testing && !GameInfoController.control.automatic_cash_collecting && !GameInfoController.control.automatic_cannon_shooting_at_100_percent) {
			// For example, _strength 5 and turretStrength 10 give a factor of -5*10 - 20 = -70, an
			// impulse of 70 out of the barrel.
			GameInfoController.control.unitScriptRef.rb.AddForce (_turretDirection * (-_strength * turretStrength + turretLowestOffSet), ForceMode2D.Impulse);
		} else {///////////automatic  debug shootiiiiiiiiiiiiiiiiiiiiiing
			//******************contra debugpsoition
			if (gameObject.name == "cannon6") {				
				_strength = 5.0f;
				_turretDirection = new Vector2 (-0.6f, -0.7f);
			}
			if (gameObject.name == "cannon4") {				
				_strength = 4.82f;
				_turretDirection = new Vector2 (-0.6f, -0.7f);
			}else if (gameObject.name == "cannon1" || gameObject.name == "enemy_11") {
				_strength = 4.830479f;
				_turretDirection = new Vector2 (-0.6f, -0.7f);
			}else if (gameObject.name == "cannon2") {				
				_strength = 5.02f;
				_turretDirection = new Vector2 (-0.7f, -0.7f);
			} else if (gameObject.name == "cannon9") {				
				_strength = 5.10f;
				_turretDirection = new Vector2 (-0.7f, -0.7f);
			} else if (gameObject.name == "cannon8") {				
				_strength = 5.01f;
				_turretDirection = new Vector2 (-0.8f, -0.6f);
			}

			GameInfoController.control.unitScriptRef.rb.AddForce (_turretDirection * (-_strength * turretStrength + turretLowestOffSet), ForceMode2D.Impulse);
		}

		// Hands tracking back to CameraFollow and returns its minimum height to the device value
		// saved at its Start, undoing the framing from StartCall or Enemy_11_CameraSettings.
		CameraFollowRef.GetComponent<CameraFollow> ().objectToFollow = unit.gameObject;
		GameInfoController.control.cameraFollowRef.originalYpos = GameInfoController.control.cameraFollowRef.rememberOriginalYPos;

		_aiming = false;
		// cannon1 and enemy_11 fire through an Animator bool; the others restart a named state
		// from time 0.
		if (gameObject.name == "cannon1" || gameObject.name == "enemy_11") {
			anim.SetBool ("shoot", true);
		} else if (gameObject.name == "cannon2") {
			anim.Play ("cannon2ShootAnimation", -1, 0f);
			anim.speed = 1;
		} else if (gameObject.name == "cannon4") {
			anim.Play ("cannon4ShootAnimation", -1, 0f);
			anim.speed = 1;
		} else if (gameObject.name == "cannon6") {
			anim.Play ("cannon6ShootAnimation", -1, 0f);
			anim.speed = 1;
		} else if (gameObject.name == "cannon8") {
			anim.Play ("cannon8ShootAnimation", -1, 0f);
			anim.speed = 1;
			GetComponent<LineRenderer>().enabled = true;//FOR THE LAZER
			GetComponent<cannon_8LaserScript>().enabled = true;//FOR THE LAZER


		} else if (gameObject.name == "cannon9") {
			anim.Play ("cannon9ShootAnimation", -1, 0f);
			anim.speed = 1;
		}

		// Stops the bar animation, leaving the mask at the height the shot used.
		powerBar.GetComponent<Animator> ().enabled = false;


		//if player shoot 100% give him coin
		if (Mathf.Abs(powerBarMaskStrengthRef.rect.height) > 98f)
		{
			Social_Controller.control.Perfect_Cannon_Shot_Achiv();

			// A mask height above 98 grants the achievement for every cannon, but the reward call
			// is skipped when cannonSelected is 5.
			if (GameInfoController.control.cannonSelected != 5)
			{
				GameInfoController.control.GameLevelControllerScriptRef.Shot_Cannon_At_100_Percent_So_Give_Reward();
			}
			Debug.Log (Mathf.Abs(powerBarMaskStrengthRef.rect.height) + "woohoo 100000%%%%%% shoot");
		}

		if (gameObject.name == "enemy_11") {
		
			AudioController.control.Play_Launch_Cannon_ENEMY_11_Sound();
			// After the rename, slowUpdate can destroy this cannon, and the enemy_11 name checks
			// in SetCannonStrength and ShootTurret no longer match it.
			gameObject.name = "enemy_11_can_be_destroyed_now";

			GameInfoController.control.GameLevelControllerScriptRef.extraCannonSpawned = false;
		} else {
			AudioController.control.Play_Launch_Cannon_Sound ();
		}

		GameInfoController.control.unitScriptRef.On_Cannon_Shoot ();
	}
	//used to disable animation at a certain clip so when you zoom to the cannon it doesnt conyinue on shooting
	public void DisableAnimatorFromFinishedShootingAnimation(){
		anim.enabled = false;
	}

	/// <summary>
	/// Reads only the first touch. Began starts aiming unless it lands right of and above the
	/// settings button's anchorMin, Moved updates the aim point, and Ended fires only if a Began
	/// was seen during this cannon's control.
	/// </summary>
	void TurretControl() {
		if (Input.touchCount > 0) {
			if (Input.GetTouch (0).phase == TouchPhase.Began) {
				hasClickedWhileInCannon = true;
				_pos1 = Input.GetTouch (0).position;
				// Viewport coordinates run from 0 to 1 and are compared directly with anchorMin.
				// For example, a touch at (0.95, 0.9) with anchorMin (0.9, 0.85) counts as the
				// pause button.
				_pos1Converted = Camera.main.ScreenToViewportPoint (_pos1);

				if (_pos1Converted.x > settingsBTNRect.anchorMin.x && _pos1Converted.y > settingsBTNRect.anchorMin.y)
				{
					//Do nothing because its the pause button
				}
				else
				{
					mousePos = Camera.main.ScreenToWorldPoint (Input.GetTouch (0).position);
					_aiming = true;
					anim.enabled = true;
				}
			} else if (Input.GetTouch (0).phase == TouchPhase.Moved) {
				

				_pos1Converted = Camera.main.ScreenToViewportPoint (_pos1);

				if (_pos1Converted.x > settingsBTNRect.anchorMin.x && _pos1Converted.y > settingsBTNRect.anchorMin.y)

				{
					//Do nothing because its the pause button
				}
				else
				{
					mousePos = Camera.main.ScreenToWorldPoint (Input.GetTouch (0).position);
				}

			} else if (Input.GetTouch (0).phase == TouchPhase.Ended) {
				
				if (_pos1Converted.x > settingsBTNRect.anchorMin.x && _pos1Converted.y > settingsBTNRect.anchorMin.y)

				{
					//Do nothing because its the pause button
				}
                else
                {

                    Debug.Log("release mouse so shoot");

                    if (hasClickedWhileInCannon)
                    {
                        ShootTurret();
                    }
                }

				//resetting dumb bool that stops bugs
				hasClickedWhileInCannon = false;
			}
		}

		if (_aiming) {
			
			bubbleHolder.SetActive (false);
			powerBar.SetActive (true);
			SetBarAnimation ();
			powerBar.GetComponent<Animator> ().enabled = true;

			//TURRET LOOK AT
			var angle = Quaternion.LookRotation (Vector3.forward, mousePos - turret.transform.position);
			// LookRotation points the turret's up axis at the touch; the extra 90 degree turn
			// about z moves that onto the right axis, which the checks below treat as the barrel.
			angle *= Quaternion.Euler (0, 0, 90);
			// Slerp by deltaTime times cannon_rotate_speed eases toward the target; a factor of 1
			// or more snaps straight to it.
			turret.transform.rotation = Quaternion.Slerp (turret.transform.rotation, angle, Time.deltaTime * cannon_rotate_speed);

			//check weather the turret only looks left or down, and then it wont go out of that direction
			float barrelY = Vector3.Dot (Vector3.up, turret.transform.right);

			float barrelX = Vector3.Dot (Vector3.right, turret.transform.right);

			float minBarrelX, minBarrelY;
			if (gameObject.name == "cannon9") {
				minBarrelX = 0.7f;
				minBarrelY = -0.17f;
			} else {
				minBarrelX = 0.1f;
				minBarrelY = -0.25f;
			}

			// The X limit is tested first and always snaps to the positive angle acos(minBarrelX):
			// about 84.3 degrees for 0.1, or 45.6 for cannon9's 0.7. Otherwise a barrel too far
			// down snaps to asin(minBarrelY): about -14.5 degrees for -0.25, or -9.8 for -0.17.
			// Either way the snap replaces the whole rotation with a pure z rotation.
			if(barrelX <= minBarrelX)
			{
				turret.transform.rotation = Quaternion.AngleAxis(Mathf.Acos(minBarrelX) * Mathf.Rad2Deg, Vector3.forward);
			}
			else if (barrelY <= minBarrelY)
			{
				turret.transform.rotation = Quaternion.AngleAxis(Mathf.Asin(minBarrelY) * Mathf.Rad2Deg, Vector3.forward);
			}



		}

	}
}
