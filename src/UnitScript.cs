/*
 * Runs the launched character for one play session, from the launch through bounces, hits and
 * shooting to game over. Start either runs the Initialization coroutine or, when cc.AuthorisedJson
 * is false, freezes and hides the object. Initialization pulls references from
 * GameInfoController.control, builds the audio sources and resets visuals, and spawns a cache
 * enemy; the unit's trigger hit on that enemy clears initializing and makes the body dynamic.
 * Until then Update and FixedUpdate do nothing. After that they handle touch steering, jetpack
 * force, ground bounces, sound and shake, and the periodic shift of the world back along x.
 * OnTriggerEnter2D, Shoot and the goodie methods share the rememberXVelocity/rememberYVelocity
 * scratch values and cc.gameOver, which CheckGameOver turns into a single GAMEOVERFUNCTION call.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class UnitScript: MonoBehaviour {
	/// <summary>
	/// Parameterless callback type for the ground event below.
	/// </summary>
	public delegate void UnitScript_Delegate();
	/// <summary>
	/// Raised from GroundCollision on a debounced ground hit, and only when at least one handler is
	/// subscribed. Being static, it is shared by every UnitScript and survives this object being
	/// disabled.
	/// </summary>
	public static event UnitScript_Delegate Ground_Collided_Handler;
	/// <summary>
	/// GameInfoController.control, cached in Awake so Start can read AuthorisedJson, then read
	/// again in Initialization.
	/// </summary>
	public GameInfoController cc;
	public GameObject GameLevelControllerRef;
	public Rigidbody2D rb;
	/// <summary>
	/// Animator on the unit itself, fetched in Initialization; the hit, shield and bloody
	/// animations play through it.
	/// </summary>
	Animator _anim;
	public PhysicsMaterial2D mtrl;
	public LineRenderer lr;
	public GameObject clickCircle;
	public GameObject shootBloodExplosion;
	public SpriteRenderer shootBloodExplosion_sr;
	/// <summary>
	/// Gates GroundCollision in Update, including the slow-stop game-over check at its end. Start's
	/// unauthorised path and the enemy_34 capture both clear it.
	/// </summary>
	public bool allowedToCollideGround = true;
	/// <summary>
	/// When true, FixedUpdate adds a speed-dependent vertical force each physics step on top of
	/// gravity.
	/// </summary>
	public bool allowedToSmoothGravity = true;
	public SpriteRenderer unitSpriteRenderer;
	public Sprite unitLaunchSprite;
	public Sprite[] unitSprites;
	Sprite currentlySelectedSprite;
	public Sprite unitGameOverSprite;
	public Sprite bloodyUnitSprite;
	RectTransform settingsBTNRect;
	/// <summary>
	/// Replaced in Initialization with a new three-slot array that shares the level controller's
	/// first three blood objects, which BloodParticles then reuses in turn.
	/// </summary>
	public GameObject[] blood_particles_pool;
	public GameObject smallRocketFab;

	public bowArrow_Script spearArrowRef;
	public GameObject explosionFab;

	public GameOverWindowScript GameOverWindowScriptRef;
	
	public GameObject plus_cash_gui;
	/// <summary>
	/// Scratch value overwritten by nearly every bounce. Most paths store the absolute speed, but
	/// the level shift, enemy_29 and UseGoodieSetOnFire keep the signed y, and GroundCollision
	/// stores vx times 4.
	/// </summary>
	float rememberXVelocity;
	float rememberYVelocity;


	public Transform cape;
	public Transform shield_representation;

	/// <summary>
	/// Values of zero or below make a slow stop on the ground end the run. A positive value makes
	/// GroundCollision call Use_Chest_Bomb instead while the unit is alive.
	/// </summary>
	public int which_chest_bomb_selected = -1; // must be -1 by default

	void Awake() {
		// Cached here, before Start, so Start's AuthorisedJson check has a controller to read.
		cc = GameInfoController.control;
	}

	/// <summary>
	/// The default of 50 is replaced in Initialization by cc.control_strength. FixedUpdate's direct
	/// steering step is this value times 0.001 world units per physics step along the aim
	/// direction.
	/// </summary>
	private float unitControlStrength = 50f;
	/// <summary>
	/// Set to 800 in Initialization. Speeds above it make some hits place the collected object at
	/// the unit, and speeds below it pick the larger bounce multipliers.
	/// </summary>
	public float speed_needed_to_make_colliders_big;


	/// <summary>
	/// Gates touch input in Update. GAMEOVERFUNCTION clears it, and CheckGameOver sets it back
	/// whenever cc.gameOver is false.
	/// </summary>
	bool _canMove = true;



	/// <summary>
	/// Height below which the unit counts as touching the ground. Bounces put it back 0.1 above
	/// this height so the next frame does not register the same contact again.
	/// </summary>
	float _groundPosFix = 0.364f;

	// Use this for initialization
	void Start() {
		// StartCoroutine runs Initialization up to its first yield straight away, so initializing
		// is already true before the first Update.
		if (cc.AuthorisedJson == true) {
			StartCoroutine(Initialization());
		}
		else {
			// Unauthorised path: the body is frozen and this component, control, shooting and
			// ground checks are all switched off.
			rb = GetComponent<Rigidbody2D>();
			rb.isKinematic = true;

			// Disabling the component stops Update and FixedUpdate, but a coroutine started by it
			// keeps running, so DelayDisableChar still deactivates the object.
			enabled = false;
			allowedToControl = false;
			allowedToShootWithGun = false;
			allowedToCollideGround = false;
			StartCoroutine (DelayDisableChar());
		}
	}

	/// <summary>
	/// Deactivates the whole object 0.5 seconds after the unauthorised start.
	/// </summary>
	IEnumerator DelayDisableChar() {
		yield return new WaitForSeconds (0.5f);
		gameObject.SetActive (false);
	}

	/// <summary>
	/// True from the start of Initialization until the trigger case for the cache enemy clears it;
	/// while true, Update and FixedUpdate skip all their work.
	/// </summary>
	bool initializing;

	public bool somethingIsCarryingUnit = false;

	/// <summary>
	/// Wires up the unit for a run: fetches scene references, builds the audio sources, resets
	/// sprites, bullets and effects, copies physics settings, picks the jetpack animator, and
	/// finally spawns the cache enemy whose trigger hit ends initialization.
	/// </summary>
	IEnumerator Initialization() {
		initializing = true;

		// Defers the reference lookups below to the end of the first frame, after that frame's
		// other Start calls have run.
		yield return new WaitForEndOfFrame();

		cc = GameInfoController.control;

		GameLevelControllerRef = cc.GameLevelControllerRef;

		clickCircle = cc.GameLevelControllerScriptRef.clickCircle;
		cc.GUIScriptRef.allowedToUseGoodies = false;

		rb = GetComponent<Rigidbody2D>();
		// Kinematic until the cache-enemy trigger sets it dynamic, so the unit does not fall or
		// move during setup.
		rb.isKinematic = true;
		unitSpriteRenderer.sprite = unitLaunchSprite;

		// Looks the component up by its type name and casts with as, so a missing component gives
		// null rather than an exception here.
		GameOverWindowScriptRef = cc.GUIScriptRef.gameOverWindow.GetComponent("GameOverWindowScript") as GameOverWindowScript;

		// START SOUNDS

		// FLY SOUND
		flySoundSource = gameObject.AddComponent<AudioSource>();
		// Looped, non-spatial wind sound on the unit itself; its volume starts at zero and Update
		// eases it toward a speed-based target.
		flySoundSource.spatialBlend = 0.0f;
		flySoundSource.loop = true;
		flySoundSource.pitch = 1f;

		// this is done in update
		flySoundSource.volume = 0.0f;

		flySoundSource.clip = AudioController.control.flySound;
		flySoundSource.outputAudioMixerGroup = AudioController.control.ingameSFXMixer;

		// UNIT SOUND
		unit_soundsource = AudioController.control.gameObject.AddComponent<AudioSource>();
		// This source and guns_soundsource are added to the AudioController's object, not to the
		// unit, so their one-shot sounds keep playing when the unit object is deactivated, as in
		// the enemy_11 case.
		unit_soundsource.spatialBlend = 0.0f;
		unit_soundsource.loop = false;
		unit_soundsource.pitch = 1f;
		unit_soundsource.volume = 0.4f;
		unit_soundsource.reverbZoneMix = 0f;
		unit_soundsource.outputAudioMixerGroup = AudioController.control.ingameSFXMixer;

		// GUNS SOUND
		guns_soundsource = AudioController.control.gameObject.AddComponent<AudioSource>();
		// Separate source for gun-related one-shots, so they can overlap with the unit sounds.
		guns_soundsource.spatialBlend = 0.0f;
		guns_soundsource.loop = false;
		guns_soundsource.pitch = 1f;
		guns_soundsource.volume = 0.4f;
		guns_soundsource.reverbZoneMix = 0f;
		guns_soundsource.outputAudioMixerGroup = AudioController.control.ingameSFXMixer;

		// JETPACK SOUND
		jetpack_soundsource = gameObject.AddComponent<AudioSource>();
		// Looped source with no clip that starts disabled; the enemy_34 capture disables it again.
		jetpack_soundsource.spatialBlend = 0.0f;
		jetpack_soundsource.loop = true;
		jetpack_soundsource.pitch = 1f;
		jetpack_soundsource.volume = 0.4f;
		jetpack_soundsource.clip = null;
		jetpack_soundsource.outputAudioMixerGroup = AudioController.control.ingameSFXMixer;

		jetpack_soundsource.enabled = false;

		// VOICE SOUND
		voices_soundsource = gameObject.AddComponent<AudioSource>();
		// Non-looping voice source on the unit, enabled from the start.
		voices_soundsource.spatialBlend = 0.0f;
		voices_soundsource.loop = false;
		voices_soundsource.pitch = 1f;
		voices_soundsource.volume = 0.4f;
		voices_soundsource.clip = null;
		voices_soundsource.outputAudioMixerGroup = AudioController.control.ingameSFXMixer;

		voices_soundsource.enabled = true;


		// END SOUNDS

		cc.gameOver = false;
		// Both best-distance markers stop following during the run; GAMEOVERFUNCTION re-enables
		// the normal one and, on a new daily best, the daily one.
		cc.GameLevelControllerScriptRef.distanceRecordBox.GetComponent<YourBestRecordBoxPositioner>().enabled = false;
		cc.GameLevelControllerScriptRef.distanceRecordBoxDaily.GetComponent<YourBestRecordBoxPositionerDaily>().enabled = false;

		shootBloodExplosion.SetActive(false);
		shootBloodExplosion_sr = shootBloodExplosion.GetComponent<SpriteRenderer>();
		_anim = GetComponent<Animator>();
		_anim.enabled = true;
		// The sprite's own Animator stays off until GameOverFromGoingTooSlow enables it.
		unitSpriteRenderer.GetComponent<Animator>().enabled = false;
		lr = GetComponent<LineRenderer>();
		lr.enabled = false;
		lr.sortingLayerName = "unit";
		clickCircle.SetActive(false);

		// The settings button's anchors define the screen corner that MouseHold ignores for
		// steering.
		settingsBTNRect = cc.settings_button_ref.GetComponent<RectTransform>();

		rocketObj.SetActive(false);
		// Shoot reads the bullet icon at index Count minus this counter, so 1 points at the last
		// icon. With 3 icons, shots use indices 2, 1 and 0; at a counter of 4 the index would be
		// -1, so Shoot plays the empty-clip sound instead.
		remainingBulletCounter = 1;
		allowedToControl = true;
		allowedToShootWithGun = true;
		rocketActivated = false;
		fire.gameObject.SetActive(false);
		cape.gameObject.SetActive (false);
		shield_representation.gameObject.SetActive (false);

		// Assumes the level controller's pool holds at least three entries; all three start
		// inactive so BloodParticles can claim them.
		blood_particles_pool = new GameObject[3];
		blood_particles_pool [0] = cc.GameLevelControllerScriptRef.blood_particles_pool [0];
		blood_particles_pool [1] = cc.GameLevelControllerScriptRef.blood_particles_pool [1];
		blood_particles_pool [2] = cc.GameLevelControllerScriptRef.blood_particles_pool [2];
		blood_particles_pool [0].SetActive (false);
		blood_particles_pool [1].SetActive (false);
		blood_particles_pool [2].SetActive (false);

		// Physics tuning comes from the controller: gravity scale, and the steering strength used
		// in FixedUpdate.
		rb.gravityScale = GameInfoController.control.unit_gravity;
		unitControlStrength = GameInfoController.control.control_strength;

		// Selects the jetpack animator controller from Resources for goodie1BTNSelected values 0,
		// 7, 8, 9 and 10. Any other value keeps the controller already on rocketObj.
		if (cc.goodie1BTNSelected == 0) {
			rocketObj.transform.GetComponent<Animator> ().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> ("units/jetpacks/jetpack_1");
		} else if (cc.goodie1BTNSelected == 7) {
			rocketObj.transform.GetComponent<Animator> ().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> ("units/jetpacks/jetpack_2");

		} else if (cc.goodie1BTNSelected == 8) {
			rocketObj.transform.GetComponent<Animator> ().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> ("units/jetpacks/jetpack_3");

		} else if (cc.goodie1BTNSelected == 9) {
			rocketObj.transform.GetComponent<Animator> ().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> ("units/jetpacks/jetpack_4");

		} else if (cc.goodie1BTNSelected == 10) {
			rocketObj.transform.GetComponent<Animator> ().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> ("units/jetpacks/jetpack_5");

		}


		// Spawned at the unit's position so its trigger overlaps the unit. Unity names the copy
		// with a "(Clone)" suffix, which the last OnTriggerEnter2D case matches on the collider's
		// grandparent.
		GameObject empty_enemy_to_cache = (GameObject)Instantiate (Resources.Load<GameObject>("enemies/empty_enemy_to_cache/empty_enemy_to_cache"),
			                                      transform.position,
			                                      Quaternion.identity);

		speed_needed_to_make_colliders_big = 800f;
	}

	/// <summary>
	/// Launch-time setup: starts any test automation enabled in cc, plays the launch voice, starts
	/// a pending cash booster, queues tutorials and sets the unit spinning.
	/// </summary>
	public void On_Cannon_Shoot() {
		if (cc.automatic_shooting_gun_for_testing == true) {
			// Each automation coroutine runs on the level controller, so its lifetime does not
			// depend on this object being active.
			cc.GameLevelControllerScriptRef.StartCoroutine (cc.GameLevelControllerScriptRef.Automatic_Shooting_Gun_For_Testing());
		}

		if (cc.automatic_jetpack_testing == true) {
			cc.GameLevelControllerScriptRef.StartCoroutine (cc.GameLevelControllerScriptRef.Automatic_Jetpack_Testing());
		}

		if (cc.automatic_cash_collecting == true) {
			cc.GameLevelControllerScriptRef.StartCoroutine (cc.GameLevelControllerScriptRef.Automatic_Cash_Collector());
			cc.GameLevelControllerScriptRef.StartCoroutine (cc.GameLevelControllerScriptRef.Automatic_Shooting_Gun_For_Testing());
			cc.GameLevelControllerScriptRef.StartCoroutine (cc.GameLevelControllerScriptRef.Automatic_Jetpack_Testing());

			// slow fps during cash collecting

			cc.GUIScriptRef.StartCoroutine (cc.GUIScriptRef.Slow_FPS());
			// Cash-collecting automation also shows the fps text and a real-time timer and hides
			// the debug text.
			cc.GUIScriptRef.fpsTXT.gameObject.SetActive (true);
			cc.GUIScriptRef.debug_text.gameObject.SetActive (false);
			cc.GUIScriptRef.StartCoroutine (cc.GUIScriptRef.timer_real_seconds());
		}

		// The launch voice plays only if this unit has at least one launch clip assigned.
		if (launch_char_sound.Length > 0) {
			AudioController.control.Play_Launch_Character_Voice_Sound ();
		}

		// Moves a bought-but-waiting booster into its running state: the remaining time is copied
		// from the purchase, the waiting flag is cleared, and the state is saved at once.
		if (cc.bought_cashbooster_waiting_to_start_counter == true) {
			cc.cash_booster_remaining_time = GameInfoController.control.bought_cashbooster_which_one_time;
			cc.bought_cashbooster_waiting_to_start_counter = false;
			cc.cash_booster_has_been_activated = true;
			cc.Save ();
		}

		// The logged text names cannon values 2 and 6. The explain window shows for them until the
		// player has confirmed it, or every time while translation testing is on.
		if (cc.cannonSelected == 2 || cc.cannonSelected == 6 || cc.always_show_various_windows_for_translation_testing == true) {
			Debug.Log ("bow or ballista");
			if (cc.bow_arrow_explained_player_clicked_ok == false || cc.always_show_various_windows_for_translation_testing == true) {
				GameInfoController.control.GameLevelControllerScriptRef.Delay_Show_Bow_Explain ();
			}
		}

		// The first-shoot tutorial runs once per player unless cash automation is on. Translation
		// testing forces it by clearing first_shoot_explained beforehand.
		if ((cc.first_shoot_explained == false && cc.automatic_cash_collecting == false) ||
			cc.always_show_various_windows_for_translation_testing == true) {
			if (cc.always_show_various_windows_for_translation_testing == true) {
				cc.first_shoot_explained = false;
			}
			cc.GameLevelControllerScriptRef.StartCoroutine(cc.GameLevelControllerScriptRef.First_Shoot_Tut());
		}

		// Negative torque spins the body clockwise in Unity 2D; Shoot and GroundCollision reapply
		// the same -800.
		rb.AddTorque(-800f);
	}

	/// <summary>
	/// Ends the run on the unit side and then hands over to cc.GAMEOVERFUNCTION. The run's true
	/// distance (x plus distanceOffsetter90000) becomes the record or the daily record when it reached
	/// them; the daily record box is enabled only when it reached the daily record.
	/// </summary>
	public void GAMEOVERFUNCTION(bool need_to_click_for_gameover_to_appear) {
		// IF DEAD, PLAY DIE SOUND
		if (dead == true && die_char_sound.Length > 0) {
			// Plays only when this unit has death clips assigned.
			AudioController.control.Play_Character_Death_Voice_Sound ();
		}

		// Stops any automaticShooting chain; the running coroutine ends after its current wait
		// instead of queuing another shot.
		isAutomaticGunAllowedToLoop = false;
		cc.GameLevelControllerScriptRef.distanceRecordBox.GetComponent<YourBestRecordBoxPositioner>().enabled = true;
		// The world is shifted back by skipLevelAt each time the camera passes it, so the
		// offsetter is added back in. With skipLevelAt 5000 after two shifts and x at 1200, the
		// distance is 11200.
		float distance = GameInfoController.control.unit.transform.position.x + GameInfoController.control.distanceOffsetter90000;
		if (distance >= GameInfoController.control.distanceRecord) {
			GameInfoController.control.distanceRecord = distance;
		}
		if (distance >= GameInfoController.control.distanceRecord_daily) {
			GameInfoController.control.distanceRecord_daily = distance;
			cc.GameLevelControllerScriptRef.distanceRecordBoxDaily.GetComponent<YourBestRecordBoxPositionerDaily>().enabled = true;
		}
		cc.GUIScriptRef.allowedToUseGoodies = false;
		// Resets the global time scale and physics step to the stored game values, undoing any
		// change to them made during the run.
		Time.timeScale = cc.gameTimeScale;
		Time.fixedDeltaTime = cc.gameFixedDeltaTime;
		turnOffLineAndCircle ();
		// Freezing the body and clearing _canMove stops physics motion and touch input before the
		// controller's game-over flow starts.
		rb.isKinematic = true;
		_canMove = false;
		cc.GAMEOVERFUNCTION(need_to_click_for_gameover_to_appear);
	}

	public GameObject rocketObj;
	public SpriteRenderer rocketJetpackStriteRenderer;
	public ParticleSystem rocketSmokeParticles;
	/// <summary>
	/// While true, Update pushes the body toward the touch point and FixedUpdate skips direct
	/// steering; hits and sprite swaps also check it.
	/// </summary>
	public bool rocketActivated;


	public bool isClickingForwardOrBackward = false;
	public bool isClickingForward = false;


	/// <summary>
	/// Set after the first GAMEOVERFUNCTION call, by CheckGameOver or the tank death, so the
	/// game-over flow runs once.
	/// </summary>
	bool gameOverFunctionsActivated = false;
	/// <summary>
	/// Marks deaths from spikes, saws, walls, tanks and the enemy_34 capture, which all switch to
	/// the bloody sprite.
	/// </summary>
	public bool wasItABloodyEnd = false;

	float pitchFromMagnitude;
	public AudioSource flySoundSource;
	public AudioSource unit_soundsource;
	public AudioSource guns_soundsource;
	public AudioSource jetpack_soundsource;
	public AudioSource voices_soundsource;
	float volumeFromMagnitude;
	float prevFlySoundVolume;

	/// <summary>
	/// Counts Update frames since the last counted ground hit. GroundCollision plays sound and
	/// effects only when more than 2 frames have passed, so a run of touching frames counts once.
	/// </summary>
	int groundHitTimingLimiter;

	/// <summary>
	/// Percent chance, from 0 to 100, that Play_Audio_Voice passes its random roll.
	/// </summary>
	public float how_often_voice;
	/// <summary>
	/// Voice cooldown. FixedUpdate raises it by 150 per second until it passes 200, so about 1.34
	/// seconds must pass after a voice before the next one can play.
	/// </summary>
	float _voice_timer_limiter;
	int _voice_timer_limiter_to_reach = 200;

	public AudioClip[] voice_sounds;
	public AudioClip[] launch_char_sound;
	public AudioClip[] die_char_sound;
	public AudioClip[] recovery_voice_sound;

	float randomRocketX;
	float randomRocketY;

	/// <summary>
	/// Jetpack force per second is this value times 1000, applied along the aim direction in
	/// Update.
	/// </summary>
	public float jetpackStrength;


	/// <summary>
	/// Set during the shoot tutorial; while true, FixedUpdate does no direct steering.
	/// </summary>
	public bool doing_shoot_tutorial_so_dont_move_character = false;

	void Update () {
		// All per-frame work waits for authorisation, the end of initialization and a hidden
		// game-over window.
		if (cc.AuthorisedJson == true) {
			if (initializing == false) {

				if (GameInfoController.control.gameOverScriptRef != null) {
					if (GameInfoController.control.gameOverScriptRef.gameObject.activeSelf == false) {

						if (allowedToCollideGround == true) {
							// Runs the ground bounce and slow-stop check once per rendered frame
							// rather than per physics step.
							GroundCollision ();
						}


						if (isOnFire == true) {
							// atan2(-vx, vy) is the angle that turns the sprite's up axis onto the
							// velocity. Moving right (vx 10, vy 0) gives -90 degrees, a clockwise
							// quarter turn that points up to the right. The Lerp factor passes 1
							// after half a second, after which the rotation snaps.
							float angle = Mathf.Atan2 (-rb.velocity.x, rb.velocity.y) * Mathf.Rad2Deg;
							fire.transform.rotation = Quaternion.Lerp (fire.transform.rotation, Quaternion.Euler (new Vector3 (0f, 0f, angle)), Time.time * 2f);
						}

						if (shootBloodExplosion_sr.enabled == true) {
							// Keeps the shot blood effect upright while the body spins.
							shootBloodExplosion.transform.rotation = Quaternion.identity;
						}

						// Eases from last frame's volume toward volumeFromMagnitude. That target
						// is computed further down, so each frame moves toward the previous
						// frame's value.
						flySoundSource.volume = Mathf.Lerp (prevFlySoundVolume, volumeFromMagnitude, Time.deltaTime * (0.4f * cc.delta_time_multiplier));

						// Pitch rises by 0.005 per unit of speed and is capped at 1.9. At speed
						// 100 the pitch is 1.5, and from speed 180 up it stays at 1.9.
						pitchFromMagnitude = 1f + rb.velocity.magnitude * 0.005f;
						if (pitchFromMagnitude > 1.9f) {
							pitchFromMagnitude = 1.9f;
						} else if (pitchFromMagnitude < -2f) {
							pitchFromMagnitude = -2f;
						}
						flySoundSource.pitch = pitchFromMagnitude;
						prevFlySoundVolume = flySoundSource.volume;

						// SHAKE
						// only shake if greater than 35
						if (rb.velocity.magnitude > 35f) {
							// less shaking, as going higher up
							float shakeLowerMultiplier = Mathf.Lerp (1f, 0f, transform.position.y * 0.0007f);
							// Shake grows with speed and shrinks with height. At y 500 the height
							// factor is 1 - 0.35 = 0.65, so at speed 100 with the ramp at 1,
							// shakeMag is 100 * 0.0002 * 0.65 = 0.013. The height factor reaches 0
							// near y 1429.
							shakeMag = rb.velocity.magnitude * (0.0002f * enteranceMagDivider) * shakeLowerMultiplier;

							ShakeScript.control.shakeNewScript (shakeMag);

							// The ramp starts at 0.001 and gains 0.01 per fast frame, so shake
							// fades in over about 100 frames of high speed and then stays near
							// full strength.
							if (enteranceMagDivider < 1f) {
								enteranceMagDivider += 0.01f;
							}
						}




						// Target volume is speed * 0.05 - 0.6, capped at 1. It is zero at speed
						// 12, 0.4 at speed 20 and full from speed 32; below 12 it is negative.
						volumeFromMagnitude = rb.velocity.magnitude * 0.05f - 0.6f;
						if (volumeFromMagnitude > 1f) {
							volumeFromMagnitude = 1f;
						}

						// if not dead and below x velocity, bump it up
						if (GameInfoController.control.gameOver == false && rb.isKinematic == false) {

							// While alive and dynamic, horizontal speed is held at 0.2 or more so
							// the unit always creeps forward.
							if (rb.velocity.x < 0.2f) {
								rb.velocity = new Vector2 (0.2f, rb.velocity.y);
							}
						}

						// Only the first touch steers, and only when no tutorial or test
						// automation is running.
						if (Input.touchCount > 0 &&
							_canMove == true &&
							currently_explaining_moving_tutorial == false &&
							cc.automatic_shooting_gun_for_testing == false &&
							cc.automatic_jetpack_testing == false &&
							cc.automatic_cash_collecting == false
						) {
							// Began starts control, Moved and Stationary update the aim, and Ended
							// releases it. The last branch also releases for any other phase while
							// the aim line is showing, for example Canceled.
							if (Input.GetTouch (0).phase == TouchPhase.Began) {
								MouseDown (Input.GetTouch (0).position);
							} else if ((Input.GetTouch (0).phase == TouchPhase.Moved) || (Input.GetTouch (0).phase == TouchPhase.Stationary)) {
								MouseHold (Input.GetTouch (0).position);
							} else if ((Input.GetTouch (0).phase == TouchPhase.Ended) ||
							          lr.enabled == true) {
								MouseUp (Input.GetTouch (0).position);
							}
						}

						// Jetpack steering only applies while a touch is held and the unit is
						// alive, controllable and the run is not over.
						if (rocketActivated == true && controlling && allowedToControl && !dead && !cc.gameOver) {

							// dir2 points from the touch point to the unit, so the negated force
							// pushes the unit toward the touch point.
							dir2 = ((Vector2)transform.position - (Vector2)mousePos).normalized;

							float forceX = -dir2.x * (Time.deltaTime * (jetpackStrength * 1000f));
							float forceY = -dir2.y * (Time.deltaTime * (jetpackStrength * 1000f));

							bool controlingLower = false;

							// dir2.y is below zero when the touch is above the unit, which is when
							// the vertical push is upward.
							if (dir2.y < 0f) {
								controlingLower = true;
							}

							// Each axis stops getting thrust once its speed passes the current
							// jetpack limit.
							if (rb.velocity.x > cc.current_jetpack_x_max_speed) {
								forceX = 0f;
							}

							if (rb.velocity.y > cc.current_jetpack_y_max_speed) {
								forceY = 0f;
							} else if (rb.velocity.y < -cc.current_jetpack_y_max_speed * 0.1f && !controlingLower) {
								forceY = 0f;
							}

							rb.AddForce (new Vector2 (forceX, forceY), ForceMode2D.Force);


							// The angle is measured in screen space, so the unit faces the touch
							// point as the player sees it.
							Vector3 sc = Camera.main.WorldToScreenPoint (mousePos);
							Vector3 tr = Camera.main.WorldToScreenPoint (transform.position);
							sc.x -= tr.x;
							sc.y -= tr.y;


							float angle = Mathf.Atan2 (sc.y, sc.x) * Mathf.Rad2Deg;// add this to give rotation the arrow to -only- make it point towards the cursor
							transform.rotation = Quaternion.Euler (new Vector3 (0, 0, angle));
						}
					}
				}

			}
		}
	}

	void FixedUpdate() {
		if (cc.AuthorisedJson == true) {
			if (initializing == false) {

				if (GameInfoController.control.gameOverScriptRef != null) {
					if (GameInfoController.control.gameOverScriptRef.gameObject.activeSelf == false) {

						if (controlling) {
							if (rb.velocity.y < 5f) {
								// While controlling, this multiplier eases toward 0.5 when vy is
								// below 5 and snaps back to 1 otherwise.
								smoothly_lower_control_speed_multiplier = Mathf.Lerp (smoothly_lower_control_speed_multiplier, 0.5f, Time.deltaTime * 0.5f);
							} else {
								smoothly_lower_control_speed_multiplier = 1f;
							}
						}

						if (_voice_timer_limiter <= _voice_timer_limiter_to_reach) {
							// FixedUpdate's Time.deltaTime is the physics step, so the cooldown
							// grows at 150 per second of game time.
							_voice_timer_limiter += 150f * Time.deltaTime;
						}

						if (allowedToSmoothGravity == true) {
							// The force eases from upward_force at vy 0 to downward_force once
							// |vy| reaches 100. At |vy| = 50 it is halfway between the two. The
							// default force mode adds it per physics step.
							float smootherValue = Mathf.Abs (rb.velocity.y) * 0.01f;
							float tmpGravityForceValue = Mathf.Lerp (GameInfoController.control.upward_force, GameInfoController.control.downward_force, smootherValue);


							rb.AddForce (new Vector2 (0f, tmpGravityForceValue));
						}

						// Runs every physics step, including the first frames of a game over, so
						// the death handling starts promptly.
						CheckGameOver ();

						// move objects away from the main camera
						if (Camera.main.transform.position.x > cc.skipLevelAt) {

							cc.distanceOffsetter90000 += cc.skipLevelAt;
						

							// Record boxes are placed in shifted coordinates: a record of 12000
							// with an offsetter of 10000 puts the box at x 2000.
							cc.GameLevelControllerScriptRef.distanceRecordBox.transform.position = new Vector3(cc.distanceRecord - cc.distanceOffsetter90000, 0.6f, cc.GameLevelControllerScriptRef.distanceRecordBox.transform.position.z);
							cc.GameLevelControllerScriptRef.distanceRecordBoxDaily.transform.position = new Vector3(cc.distanceRecord_daily - cc.distanceOffsetter90000, 0.6f, cc.GameLevelControllerScriptRef.distanceRecordBoxDaily.transform.position.z);

							// x is taken as an absolute value, so after the shift the body always
							// moves right.
							rememberXVelocity = Mathf.Abs(rb.velocity.x);
							rememberYVelocity = rb.velocity.y;

							rb.velocity = new Vector2 (0f, 0f);
							transform.position = new Vector3(transform.position.x - cc.skipLevelAt, transform.position.y, transform.position.z);
							// An impulse changes velocity by impulse divided by mass, so with mass
							// m the body leaves at 4/m times its old speed. The same factor of 4
							// appears in nearly every bounce below.
							rb.AddForce (new Vector2 ((rememberXVelocity * 4f), (rememberYVelocity * 4f)), ForceMode2D.Impulse);


							// Enemies the unit has not reached move back with it. Entries
							// destroyed since they were added compare equal to null and are
							// skipped.
							for (int i = 0; i < cc.active_enemies.Count; i++) {
								if (cc.active_enemies [i] != null) {
									cc.active_enemies [i].transform.position = new Vector3 (cc.active_enemies [i].transform.position.x - cc.skipLevelAt, cc.active_enemies [i].transform.position.y, cc.active_enemies [i].transform.position.z);
								}
							}

							// The ground and sky reset waits 0.1 seconds after the shift.
							StartCoroutine(delayLevelReset());
						}
					}
				}


				// moving CONTROL
				if (controlling && allowedToControl && !dead && !cc.gameOver && doing_shoot_tutorial_so_dont_move_character == false && rocketActivated == false) {
					// Steering without a jetpack moves the transform directly along the aim
					// direction (previousDir2 stays zero) on every step. It adds no force.
					dir2 = ((Vector2)transform.position - (Vector2)mousePos).normalized;

					// Scales the aim direction by unitControlStrength * 0.001; with the default 50
					// the unit is moved 0.05 units per physics step.
					moveForce = ((dir2 - previousDir2) * unitControlStrength) * 0.001f;
					// dir2.x at zero or above means the touch is level with the unit or to its
					// left. Moving left is allowed only while vx is above 15, so steering cannot
					// stall the unit.
					if (dir2.x >= 0f) {
						
						if(rb.velocity.x > 15f) {
							transform.position = new Vector2(transform.position.x - moveForce.x, transform.position.y);
						}

					} else {
						
						// Rightward steering is scaled from 0.35 at vx 0 or below up to 1 at about
						// vx 16.7. At vx 10 the scale is 0.35 + 0.65 * 0.6 = 0.74.
						control_speed_lerp_to_zero = Mathf.Lerp (0.35f, 1f, rb.velocity.x * 0.06f);
						transform.position = new Vector2(transform.position.x - (moveForce.x * control_speed_lerp_to_zero), transform.position.y);
					}
				}

			}
		}
	}

	/// <summary>
	/// Set by MouseDown and cleared by MouseUp; both steering paths read it.
	/// </summary>
	public bool controlling;
	public bool allowedToShootWithGun;
	public bool shield_active;

	/// <summary>
	/// Needed for steering, and MouseHold also checks it before moving the aim point. It is cleared
	/// by the enemy_34 capture and the unauthorised start.
	/// </summary>
	public bool allowedToControl;

	float control_speed_lerp_to_zero;

	/// <summary>
	/// World-space aim point written by MouseHold with z set to 0; both steering paths aim at it.
	/// </summary>
	public Vector3 mousePos;
	/// <summary>
	/// Set by the lethal hit branches; it blocks steering, goodies, chest bombs and the upright
	/// rotation in CheckGameOver.
	/// </summary>
	public bool dead;

	private Vector2 pos1;
	private Vector2 pos2;
	private Vector2 _pos1Converted;
	private float distPos1Pos2;
	private Vector2 dir2;
	private Vector2 previousDir2;
	private  Vector2 moveForce;

	float shakeMag = 0f;
	/// <summary>
	/// Starts tiny so camera shake fades in after launch; Update raises it toward 1.
	/// </summary>
	float enteranceMagDivider = 0.001f;

	float smoothly_lower_control_speed_multiplier = 1f;

	/// <summary>
	/// Index offset from the end of the bullet icon list: Shoot uses icon Count minus this value
	/// and then adds one, and Reload_Bullets recomputes it from the faded icons.
	/// </summary>
	public int remainingBulletCounter;
	public float gunForceBenifit;
	public AudioClip[] gunShootSound;
	public int niceShot;
	public bool isAutomaticGunSelected;
	/// <summary>
	/// Keeps automaticShooting running; cleared on button release, at game over, on an empty clip,
	/// and on a blocked shot.
	/// </summary>
	bool isAutomaticGunAllowedToLoop;
	/// <summary>
	/// Seconds between automatic shots.
	/// </summary>
	public float automaticGunSpeed = 1f;
	public bool gunShotSoundTail = true;

	public bool isOnFire;
	public SpriteRenderer fire;
	public SpriteRenderer fireGlow;

	public bool currently_explaining_moving_tutorial;

	GameObject expl;

	/// <summary>
	/// Resets the ground and sky 0.1 seconds after a world shift.
	/// </summary>
	IEnumerator delayLevelReset() {
		yield return new WaitForSeconds (0.1f);
		cc.GroundAndSkyRef.GetComponent<GroundAndSky> ().ResetPositions ();
	}

	/// <summary>
	/// Restarts the shield state from its first frame when enabling and the hit state when
	/// disabling, with speed 1 and the Animator switched on either way.
	/// </summary>
	public void Shield_Animation(bool enable) {
		if (enable == true) {
			_anim.Play ("unitShieldAnimation", -1, 0f);
			_anim.speed = 1f;
			_anim.enabled = true;
		} else {
			_anim.Play ("hitAnimation", -1, 0f);
			_anim.speed = 1f;
			_anim.enabled = true;
		}



	}

	/// <summary>
	/// Hits do not play their flinch animation while the shield is active.
	/// </summary>
	public void Play_Hit_Animation() {

		if (shield_active == false) {
			_anim.Play ("hitAnimation", -1, 0f);
			_anim.speed = 1f;
			_anim.enabled = true;
		}
	}

	public void Play_Audio_Voice(bool bypassRandom) {
		// The integer overload excludes the upper bound, so the roll is -100 to -1. It passes when
		// roll >= -how_often_voice: with how_often_voice 30, the rolls -30 to -1 pass, 30 of 100.
		int randomNum = Random.Range (-100, 0);

		if (randomNum >= -how_often_voice || bypassRandom == true) {
			

			// Even a passing or bypassed roll plays nothing until the cooldown has passed 200, and
			// playing resets it to zero.
			if (voice_sounds.Length > 0 && _voice_timer_limiter > _voice_timer_limiter_to_reach) {

				AudioController.control.Play_Character_Voice_Hit ();

				_voice_timer_limiter = 0f;
			}
		}
	}

	/// <summary>
	/// Makes up to three random picks looking for a sprite different from the current one. If all
	/// three match, the sprite stays as it is. No swap happens while the jetpack or the lightness
	/// goodie is active.
	/// </summary>
	public void ChangeRandomHitSprite() {
		if (!rocketActivated && !cc.GameLevelControllerScriptRef.lightness_enabled) {
			for (int i = 0; i < 3; i++) {
				currentlySelectedSprite = unitSprites [Random.Range (0, unitSprites.Length)];
				if (currentlySelectedSprite != unitSpriteRenderer.sprite) {
					unitSpriteRenderer.sprite = currentlySelectedSprite;
					return;
				}
			}
		}
	}

	/// <summary>
	/// Sets an object's active state after a delay; the enemy_7 case uses it to switch off a
	/// collected bag's collider object after one second.
	/// </summary>
	IEnumerator DelayEnableOrDisableItem(GameObject obj, float howLong, bool toEnableOrDisable) {
		yield return new WaitForSeconds (howLong);
		obj.SetActive (toEnableOrDisable);
	}

	/// <summary>
	/// Runs the hit logic for each kind of object, chosen by the name of the trigger collider's
	/// grandparent. Nothing happens once cc.gameOver is set.
	/// </summary>
	void OnTriggerEnter2D(Collider2D col) {

		if (cc != null && (col.transform.parent.parent != null) && cc.gameOver == false) {

			// Most bounce cases share a pattern: disable the hit collider so the same object
			// cannot hit twice, store absolute speeds, zero the velocity, then apply an impulse of
			// an enemy constant plus 4 times the stored speed.
			switch (col.transform.parent.parent.name) {
			case "enemy_1":
				{
					// Switched off first so later overlaps with this enemy do not run the case
					// again.
					col.transform.GetComponent<BoxCollider2D> ().enabled = false;

					Play_Hit_Animation ();

					ChangeRandomHitSprite ();

					BloodParticles ();

					col.transform.parent.parent.GetComponent<Animator> ().enabled = true;

					// Stored before the velocity is zeroed so the bounce can carry the incoming
					// speed forward.
					rememberXVelocity = Mathf.Abs(rb.velocity.x);
					rememberYVelocity = Mathf.Abs(rb.velocity.y);

					rb.velocity = new Vector2 (0f, 0f);

					if (isOnFire == true) {
						fire.gameObject.SetActive (true);
						cc.GameLevelControllerScriptRef.TurnFireWeakerFunc ();

						float fireMultiplier;
						if (rb.velocity.magnitude < speed_needed_to_make_colliders_big) {
							fireMultiplier = 1.1f;
						} else {
							fireMultiplier = 1f;
						}

						// Burning path: x is scaled by 1.1 below the speed threshold, and
						// goomba_bonus_bounce scales all of x but only the speed term of y.
						rb.AddForce (new Vector2 ( 
							(cc.e_1bounc_fw + (rememberXVelocity * 4f * fireMultiplier)) * cc.goomba_bonus_bounce, 
							cc.e_1bounc_up + (rememberYVelocity * 4f * cc.goomba_bonus_bounce))
							, ForceMode2D.Impulse);
					}
					else {
						// With e_1bounc_fw 100, vx 30 and a bonus of 1.2, the x impulse is (100 +
						// 120) * 1.2 = 264.
						rb.AddForce (new Vector2 ( (cc.e_1bounc_fw + (rememberXVelocity * 4f)) * cc.goomba_bonus_bounce, 
							(cc.e_1bounc_up + (rememberYVelocity * 4f)) * cc.goomba_bonus_bounce), 
							ForceMode2D.Impulse);
					}

					cc.number_of_times_hit_goomba++;

					Social_Controller.control.Check_Goomba_Achiv ();
					// Each hit adds a numeric code to list_of_hit_items, and several enemy kinds
					// share a code.
					GameInfoController.control.list_of_hit_items.Add (1);

					AudioController.control.Play_Nabob_Die_Sound ();

				}
				break;
			
			case "enemy_27":
				{

					// Same bounce as enemy_1, plus a switch from the clean sprite to the bloody
					// one on this enemy.
					enemy_27Script enemy_27ScriptRef = col.transform.parent.parent.gameObject.GetComponent<enemy_27Script> ();

					Play_Hit_Animation ();
					ChangeRandomHitSprite ();

					enemy_27ScriptRef.bloodsprite.gameObject.SetActive (true);
					enemy_27ScriptRef.bloodsprite.enabled = true;
					enemy_27ScriptRef.nobloodsprite.enabled = false;					

					col.transform.GetComponent<BoxCollider2D> ().enabled = false;

					rememberXVelocity = Mathf.Abs (rb.velocity.x);
					rememberYVelocity = Mathf.Abs (rb.velocity.y);

					rb.velocity = new Vector2 (0f, 0f);

					if (isOnFire == true) {
						fire.gameObject.SetActive(true);
						cc.GameLevelControllerScriptRef.TurnFireWeakerFunc ();


						float fireMultiplier;
						if (rb.velocity.magnitude < speed_needed_to_make_colliders_big) {
							fireMultiplier = 1.1f;
						} else {
							fireMultiplier = 1f;
						}

						rb.AddForce (new Vector2 ((cc.e_1bounc_fw + (rememberXVelocity * 4f * fireMultiplier)) * cc.goomba_bonus_bounce,
							cc.e_1bounc_up + (rememberYVelocity * 4f * cc.goomba_bonus_bounce))
							, ForceMode2D.Impulse);
					}
					else {
						// Without fire, goomba_bonus_bounce scales only the speed terms, not the
						// e_1 constants.
						rb.AddForce (new Vector2 (cc.e_1bounc_fw + (rememberXVelocity * 4f * cc.goomba_bonus_bounce), 
							cc.e_1bounc_up + (rememberYVelocity * 4f * cc.goomba_bonus_bounce))
							, ForceMode2D.Impulse);
					}

					cc.number_of_times_hit_goomba++;

					Social_Controller.control.Check_Goomba_Achiv ();
					GameInfoController.control.list_of_hit_items.Add (1);

					AudioController.control.Play_Nabob_Die_Sound ();
				}
				break;
			
		
			
			case "enemy_2":
				{
					// Explosive enemy: plays its die animation, greys the unit, starts slow motion
					// and releases any spear before bouncing.
					Animator anim_ref = col.transform.parent.parent.GetComponent<Animator> ();

					col.GetComponent<CircleCollider2D> ().enabled = false;

					Play_Hit_Animation ();
					ChangeRandomHitSprite ();
					BloodParticles ();

					Play_Audio_Voice (false);

					anim_ref.enabled = true;
					anim_ref.Play ("enemy_2dieAnimation", -1, 0f);
					anim_ref.speed = 1f;

					cc.GameLevelControllerScriptRef.TurnUnitGreyAfterExplosionFunc();

					AudioController.control.Play_Big_Explosion_Sound ();

					// The spear reference is released on explosive and capture hits so it no
					// longer holds the unit.
					if (spearArrowRef != null) {
						spearArrowRef.disconnect ();
					}

					cc.GameLevelControllerScriptRef.StartCoroutine (cc.GameLevelControllerScriptRef.SlowMoHit(false, Vector2.zero));

					rememberXVelocity = Mathf.Abs (rb.velocity.x);
					rememberYVelocity = Mathf.Abs (rb.velocity.y);

					rb.velocity = new Vector2 (0f, 0f);

					if (isOnFire == true) {

						float fireMultiplier;
						if (rb.velocity.magnitude < speed_needed_to_make_colliders_big) {
							fireMultiplier = 1.1f;
						} else {
							fireMultiplier = 1f;
						}

						fire.gameObject.SetActive (true);
						cc.GameLevelControllerScriptRef.TurnFireWeakerFunc ();

						rb.AddForce (new Vector2 ((cc.e_2bounc_fw + (rememberXVelocity * 4f * fireMultiplier)) * cc.bombs_bonus_bounce,
							(cc.e_2bounc_up + (rememberYVelocity * 4f * 1.1f)) * cc.bombs_bonus_bounce)
							, ForceMode2D.Impulse);
					}
					else {

						rb.AddForce (new Vector2 ((cc.e_2bounc_fw + (rememberXVelocity * 4f)) * cc.bombs_bonus_bounce,
							cc.e_2bounc_up + (rememberYVelocity * 4f)) * cc.bombs_bonus_bounce
							, ForceMode2D.Impulse);
					}



					cc.number_of_times_hit_bombs++;



					Social_Controller.control.Big_Bomb_Achiv ();
					Social_Controller.control.Check_Number_of_Bombs_Hit_Achiv();

					GameInfoController.control.list_of_hit_items.Add (2);
				}
				break;
		
			case "enemy_4":
				// While burning or shielded, this hazard gives the e_2 bounce and the no-hurt
				// sound; otherwise the unit dies.
				if ((isOnFire == true) || shield_active == true) {

					Play_Hit_Animation ();
					ChangeRandomHitSprite ();

					rememberXVelocity = Mathf.Abs (rb.velocity.x);
					rememberYVelocity = Mathf.Abs (rb.velocity.y);


					rb.velocity = new Vector2 (0f, 0f);

					rb.AddForce (new Vector2 (cc.e_2bounc_fw + (rememberXVelocity * 4f),
						cc.e_2bounc_up + (rememberYVelocity * 4f))					
						, ForceMode2D.Impulse);

					unit_soundsource.PlayOneShot (AudioController.control.onFireSoSpikesDontHurtSound);

					// A shielded hit with goodie slot 4 at value 6 uses the shield up: the icon is
					// faded and the level controller deactivates the shield.
					if (isOnFire == false && GameInfoController.control.goodie4BTNSelected == 6) {
						GameInfoController.control.GUIScriptRef.goodieIcon4.color = new Color (1f, 1f, 1f, 0.3f);
						cc.GameLevelControllerScriptRef.Deactivate_Shield (cc.GameLevelControllerScriptRef.remember_shield_scale);
					}

					// Code 49 is recorded for each hazard shrugged off by fire or shield.
					GameInfoController.control.list_of_hit_items.Add (49);
				}
				else {
					// Lethal branch: the unit is pinned at y 0.63, upright and kinematic with its
					// collider off. cc.gameOver is set, so CheckGameOver calls GAMEOVERFUNCTION on
					// the next physics step.
					Add_Plus_Cash_Icon (100, new Vector2 (transform.position.x, transform.position.y + 2f));
				
					dead = true;
					wasItABloodyEnd = true;
					unitSpriteRenderer.sprite = bloodyUnitSprite;
					transform.position = new Vector2 (transform.position.x, 0.63f);
					transform.rotation = Quaternion.identity;
					cc.gameOver = true;
					GetComponent<CircleCollider2D> ().enabled = false;
					rb.velocity = new Vector2 (rb.velocity.x, 0f);
					rb.isKinematic = true;

					// unitSelected 14 keeps its current animation on death.
					if (GameInfoController.control.unitSelected != 14) {
						_anim.Play ("bloodyUnitSpriteAnimation", -1, 0f);
						_anim.speed = 1f;
					}

					col.transform.parent.parent.GetComponent<Animator> ().enabled = true;

					BloodParticles ();

					ActivateBloodOnGround (true, false);

					unit_soundsource.PlayOneShot (AudioController.control.spikesWetDieSound);

					cc.number_of_times_hit_ground_spikes++;

					Social_Controller.control.Check_Number_of_Spikes_Hit_Achiv ();
					Social_Controller.control.Spikes_Achiv ();

					GameInfoController.control.list_of_hit_items.Add (4);
				}

				// Runs in both branches, so this hazard can affect the unit once.
				col.transform.GetComponent<BoxCollider2D> ().enabled = false;

				break;
			
			case "enemy_6":
				// Capture needs control allowed: the unit is parented to the enemy at its origin
				// and carried while caughtTimer runs. Any fire on the unit is put out either way.
				if (allowedToControl == true) {

					CircleCollider2D col_circle_ref = col.transform.GetComponent<CircleCollider2D> ();
					col_circle_ref.enabled = false;

					StartCoroutine (col.transform.parent.parent.GetComponent<enemy_6Script> ().caughtTimer ());

					transform.SetParent (col.transform.parent.parent.transform);
					transform.localPosition = Vector2.zero;
				}
				if (isOnFire == true) {
					fire.gameObject.SetActive (false);
					isOnFire = false;
				}

				Social_Controller.control.Big_Bird_Achiv ();
				GameInfoController.control.list_of_hit_items.Add (6);

				break;

			case "enemy_33":
				// Speed pad: a fixed e_33 bounce plus 4 times the incoming speed, with the boost
				// sound.
				col.transform.GetComponent<CircleCollider2D> ().enabled = false;

				Play_Hit_Animation ();
				ChangeRandomHitSprite ();
				AudioController.control.Play_Boost_Sound ();

				rememberXVelocity = Mathf.Abs (rb.velocity.x);
				rememberYVelocity = Mathf.Abs (rb.velocity.y);

				rb.velocity = new Vector2 (0f, 0f);

				rb.AddForce (new Vector2 (cc.e_33bounc_fw + (rememberXVelocity * 4f),
					cc.e_33bounc_up + (rememberYVelocity * 4f))
					, ForceMode2D.Impulse);

				if (isOnFire) {
					fire.gameObject.SetActive (true);
					cc.GameLevelControllerScriptRef.TurnFireWeakerFunc ();
				}

				GameInfoController.control.list_of_hit_items.Add (6);

				break;

			case "enemy_7":
				
				// Collectible bag: both colliders are switched off, and the bag is reparented
				// under the camera so its collect animation plays in screen space.
				Enemy_7Script e7RefScript = col.transform.parent.parent.GetComponent<Enemy_7Script> ();

				e7RefScript.col.enabled = false;
				e7RefScript.extra_col.enabled = false;

				col.transform.parent.parent.SetParent (cc.cameramain.transform);
				col.transform.localPosition = new Vector3 (col.transform.localPosition.x, col.transform.localPosition.y, 10f);

				col.transform.parent.parent.GetComponent<Animator> ().Play ("cashbagCollectedAnimation", -1, 0f);
				col.transform.parent.parent.GetComponent<Animator> ().speed = 1f;

				// At very high speed the bag is placed within 1.4 units of the unit so the
				// collection shows next to it.
				if (rb.velocity.magnitude > speed_needed_to_make_colliders_big) {
					col.transform.parent.parent.transform.position = new Vector2 (transform.position.x + Random.Range (-1.4f, 1.4f), transform.position.y + Random.Range (-1.4f, 1.4f));
				}

				StartCoroutine (DelayEnableOrDisableItem(col.gameObject, 1f, false));

				Play_Hit_Animation ();

				// 100 if gold
				if (col.transform.parent.parent.GetComponent<Enemy_7Script> ().whichOneCurrently == 2) {
					cc.cashBagsCollected += 100;

					unit_soundsource.pitch = 1f;
					AudioController.control.Play_Pick_Up_Cash();
				}
				// 50 if silver
				else if (col.transform.parent.parent.GetComponent<Enemy_7Script> ().whichOneCurrently == 3) {
					cc.cashBagsCollected += 50;


					AudioController.control.Play_Pick_Up_Cash ();
				}
				else if (col.transform.parent.parent.GetComponent<Enemy_7Script> ().whichOneCurrently == 4) {
					cc.playerShells++;


					GameOverWindowScriptRef.caught_at_least_one_new_shell = true;
					GameOverWindowScriptRef.temp_shell_num++;

					AudioController.control.Play_Pick_Up_Shell ();
				}
				// reload
				else if (col.transform.parent.parent.GetComponent<Enemy_7Script> ().whichOneCurrently == 1) {
					
					Reload_Bullets ();

					AudioController.control.Play_Gun_Reload_Sound ();
				}

				break;


			case "enemy_8":

				// Lifts the enemy to just above the unit and stops its script before the
				// slow-motion hit at its position.
				col.transform.parent.parent.transform.position = new Vector2 (col.transform.parent.parent.position.x, transform.position.y + 0.5f);

				col.transform.parent.parent.GetComponent<enemy_8Script> ().enabled = false;

				GameInfoController.control.GameLevelControllerScriptRef.StartCoroutine (cc.GameLevelControllerScriptRef.SlowMoHit(true, col.transform.parent.parent.transform.position));

				col.transform.GetComponent<BoxCollider2D> ().enabled = false;

				Play_Hit_Animation ();

				ChangeRandomHitSprite ();

				Play_Audio_Voice (false);

				// Keeps vx and turns the vertical motion into a downward impulse: vy +20 becomes
				// (0, -80).
				rememberYVelocity = Mathf.Abs(rb.velocity.y);
				rb.velocity = new Vector2 (rb.velocity.x, 0f);
				rb.AddForce (new Vector2 (0f, - rememberYVelocity * 4f), ForceMode2D.Impulse);

				AudioController.control.Play_Hit_Ground_Sound();

				Social_Controller.control.Aeroplane_Achiv ();

				GameInfoController.control.list_of_hit_items.Add (8);

				break;

			case "enemy_9":
				// Same fire-or-shield bounce as enemy_4. The lethal branch instead skewers the
				// unit on the collider.
				if (isOnFire == true || shield_active == true) {
					

					Play_Hit_Animation ();
					ChangeRandomHitSprite ();

					rememberXVelocity = Mathf.Abs (rb.velocity.x);
					rememberYVelocity = Mathf.Abs (rb.velocity.y);


					rb.velocity = new Vector2 (0f, 0f);

					rb.AddForce (new Vector2 (cc.e_2bounc_fw + (rememberXVelocity * 4f),
						cc.e_2bounc_up + (rememberYVelocity * 4f))					
						, ForceMode2D.Impulse);

					unit_soundsource.PlayOneShot (AudioController.control.onFireSoSpikesDontHurtSound);

					if (isOnFire == false && GameInfoController.control.goodie4BTNSelected == 6) {
						GameInfoController.control.GUIScriptRef.goodieIcon4.color = new Color (1f, 1f, 1f, 0.3f);
						cc.GameLevelControllerScriptRef.Deactivate_Shield (cc.GameLevelControllerScriptRef.remember_shield_scale);
					}

					GameInfoController.control.list_of_hit_items.Add (49);
				}
				else {
					// Lethal branch: the unit is parented to the collider, frozen and rotated, and
					// cc.gameOver is set for CheckGameOver.
					Add_Plus_Cash_Icon (100, new Vector2 (transform.position.x, transform.position.y + 1f));
					transform.parent = col.transform;
					dead = true;
					wasItABloodyEnd = true;
					cc.gameOver = true;
					unitSpriteRenderer.sprite = bloodyUnitSprite;
					col.GetComponent<CircleCollider2D> ().enabled = false;
					GetComponent<CircleCollider2D> ().enabled = false;

					// The rotation is the direction angle minus 270, which turns the unit's local
					// up away from the collider centre. Once the unit is moved to that centre, the
					// sprite's 0.3 offset along local up puts it on the outside.
					Vector2 dir2 = (col.transform.position - transform.position).normalized;
					float angle = Mathf.Atan2 (dir2.y, dir2.x) * Mathf.Rad2Deg - 270;
					transform.rotation = Quaternion.AngleAxis (angle, Vector3.forward);


					transform.position = col.transform.position;

					unitSpriteRenderer.transform.localPosition = new Vector2 (0f, 0.3f);
				
					rb.isKinematic = true;

					col.transform.parent.parent.GetComponent<enemy_9Script> ().nobloodsprite.enabled = false;
					col.transform.parent.parent.GetComponent<enemy_9Script> ().bloodsprite.gameObject.SetActive (true);

					if (GameInfoController.control.unitSelected != 14) {
						_anim.Play ("bloodyUnitSpriteAnimation", -1, 0f);
						_anim.speed = 1f;
					}


					BloodParticles ();

					unit_soundsource.PlayOneShot (AudioController.control.spikesWetDieSound);

					Social_Controller.control.Flying_Spike_Achiv ();

					GameInfoController.control.list_of_hit_items.Add (9);
				}
				break;

			case "enemy_10": // saw

				Enemy_10Script sawScript = col.transform.parent.parent.gameObject.GetComponent<Enemy_10Script>();
				// Inside the saw's box (between its left and right corner x and below the left
				// corner y) the unit is caught; anywhere else the hit smashes the enemy.
				if (transform.position.x > sawScript.left_corner_pos.position.x && 
					transform.position.y < sawScript.left_corner_pos.position.y && 
					transform.position.x < sawScript.right_corner_pos.position.x) {

					// Only a dynamic unit can be caught; an already kinematic one leaves the case
					// without effect.
					if (rb.isKinematic == false) {
						transform.parent = col.transform;
					
						// Below x speed 100 the unit keeps its local x under the saw; faster units
						// are centred at local x 0. Both sit 0.4 below.
						if (rb.velocity.x < 100f) {
							transform.localPosition = new Vector2 (transform.localPosition.x, -0.4f);
						} else {
							transform.localPosition = new Vector2 (0f, -0.4f);
						}

						if (isOnFire) {
							fire.gameObject.SetActive (false);
							isOnFire = false;
						}

						BloodParticles ();

						ActivateBloodOnGround (true, false);

						col.transform.GetComponent<BoxCollider2D> ().enabled = false;
						rb.isKinematic = true;
						Play_Hit_Animation ();



						col.transform.parent.parent.gameObject.GetComponent<Enemy_10Script> ().col_body.enabled = false;
						col.transform.parent.parent.gameObject.GetComponent<Enemy_10Script> ().col_teeth.enabled = false;
					} else {
						break;
					}
				} else {

					// Smash branch: 20 short-lived rock pieces, 100 cash, debris shown, and the
					// enemy's animator and colliders off.
					unit_soundsource.PlayOneShot (AudioController.control.squareGuyBreaksToPiecesSound);
					unit_soundsource.PlayOneShot (AudioController.control.goldBreak);
						
					// Each rock is destroyed after 5 seconds and parented to the camera's
					// grandparent so it moves with the level.
					for (int i = 0; i < 20; i++) {
						GameObject small_rock = (GameObject)Instantiate (col.transform.parent.parent.gameObject.GetComponent<Enemy_10Script> ().small_rock_fab,
							new Vector2 (Random.Range (col.transform.position.x - 1f, col.transform.position.x + 1f), Random.Range (col.transform.position.y - 1f, col.transform.position.y + 1f)),
							Quaternion.identity);
						Destroy (small_rock, 5f);
						small_rock.transform.SetParent (Camera.main.transform.parent.parent);
						small_rock.GetComponent<Rock_Move_To_Position> ().child.GetComponent<SpriteRenderer> ().sprite = small_rock.GetComponent<Rock_Move_To_Position> ().rock_sprites [0];
					}

					Add_Plus_Cash_Icon (100, new Vector2 (col.transform.position.x, col.transform.position.y));
					cc.cashBagsCollected += 100;

					rememberXVelocity = Mathf.Abs (rb.velocity.x);
					rememberYVelocity = Mathf.Abs (rb.velocity.y);


					rb.velocity = new Vector2 (0f, 0f);


					// The bounce multiplies the stored speed by 8.5 below the speed threshold and
					// by 4 above it, with no constant.
					float squareGuyMultiplier;
					if (rb.velocity.magnitude < speed_needed_to_make_colliders_big) {
						squareGuyMultiplier = 8.5f;
					} else {
						squareGuyMultiplier = 4f;
					}

					rb.AddForce (new Vector2 (rememberXVelocity * squareGuyMultiplier, rememberYVelocity * squareGuyMultiplier)
						, ForceMode2D.Impulse);
					col.transform.parent.parent.GetComponent<Animator> ().enabled = false;

					col.transform.parent.parent.gameObject.GetComponent<Enemy_10Script> ().col_body.enabled = false;
					col.transform.parent.parent.gameObject.GetComponent<Enemy_10Script> ().col_teeth.enabled = false;

					col.transform.parent.parent.gameObject.GetComponent<Enemy_10Script> ().debreeHolder.SetActive (true);
					col.transform.parent.parent.gameObject.GetComponent<Enemy_10Script> ().mainSprite.SetActive (false);
					Enemy_10Script ems = col.transform.parent.parent.gameObject.GetComponent<Enemy_10Script> ();
					ems.moveX = rb.velocity.x * 0.05f;
					ems.moveY = rb.velocity.y * 0.05f;
					ems.pointOfImpact = transform.position;

					// The particle object is detached to the camera and destroyed after 2.5
					// seconds, independent of the enemy.
					ems.particleSys.gameObject.transform.SetParent (Camera.main.transform.transform);
					Destroy (ems.particleSys.gameObject, 2.5f);

					ems.particleSys.GetComponent<ParticleSystem> ().startSpeed = rb.velocity.magnitude * 0.4f;

					ChangeRandomHitSprite ();

					Social_Controller.control.Squasher_Achiv ();

					GameInfoController.control.list_of_hit_items.Add (50);
				}
				break;
			
			case "enemy_16":
				// A carrier grab happens only below speed 200 and more than 10000 short of
				// skipLevelAt: with skipLevelAt 30000, x must be under 20000. Otherwise it acts as
				// an e_16 speed bounce.
				if (rb.velocity.magnitude < 200f && transform.position.x < cc.skipLevelAt - 10000f) {
						col.transform.parent.parent.GetComponent<Enemy_16Script> ().StartCoroutine (col.transform.parent.parent.GetComponent<Enemy_16Script> ().doTheDelivery (cc.e16speedX));
						// Parenting the unit at the enemy origin lets doTheDelivery move it; fire
						// is put out and the aim line hidden.
						transform.SetParent(col.transform.parent.parent.transform);
						transform.localPosition = Vector2.zero;
						col.transform.GetComponent<BoxCollider2D> ().enabled = false;
						turnOffLineAndCircle ();
						if (isOnFire == true) {
							fire.gameObject.SetActive (false);
							isOnFire = false;
						}

						Social_Controller.control.UFO_Achiv ();
						GameInfoController.control.list_of_hit_items.Add (16);

				} else {
					col.transform.GetComponent<BoxCollider2D> ().enabled = false;
					rememberXVelocity = Mathf.Abs(rb.velocity.x);
					rememberYVelocity = Mathf.Abs(rb.velocity.y);

					rb.velocity = new Vector2 (0f, 0f);
					rb.AddForce (new Vector2 (cc.e_16bounc_fw + (rememberXVelocity * 4f),
						cc.e_16bounc_up + (rememberYVelocity * 4f))					
						, ForceMode2D.Impulse);


					AudioController.control.Play_Boost_Sound();

				}

				// Runs after either branch, so any spear is released whether the unit is grabbed
				// or bounced.
				if (spearArrowRef != null) {
					spearArrowRef.disconnect ();
				}

				break;
			
			case "enemy_11":

				// The unit object is deactivated, the camera follows the hit collider, and the
				// enemy's CannonScript takes over.
				col.transform.GetComponent<BoxCollider2D> ().enabled = false;

				gameObject.SetActive(false);
				turnOffLineAndCircle();
				cc.cameraFollowRef.objectToFollow = col.gameObject;
				col.transform.parent.parent.GetComponent<CannonScript> ().bubbleHolder.SetActive (true);
				col.transform.parent.parent.GetComponent<CannonScript> ().enabled = true;
				col.transform.parent.parent.GetComponent<CannonScript> ().Enemy_11_CameraSettings ();
				if (isOnFire == true) {
					fire.gameObject.SetActive (false);
					isOnFire = false;

				}

				Social_Controller.control.Dark_Knign_Rescue_Achiv ();

				GameInfoController.control.list_of_hit_items.Add (11);
				break;

			case "enemy_12":
				// Bird hit: an e_12 bounce, the bird's die animation and a random seagull clip.
				col.transform.GetComponent<CircleCollider2D> ().enabled = false;
				Play_Hit_Animation ();
				ChangeRandomHitSprite ();

				rememberXVelocity = Mathf.Abs (rb.velocity.x);
				rememberYVelocity = Mathf.Abs (rb.velocity.y);

				rb.velocity = new Vector2 (0f, 0f);

				rb.AddForce (new Vector2 (cc.e_12bounc_fw + (rememberXVelocity * 4f),
					cc.e_12bounc_up + (rememberYVelocity * 4f))
					, ForceMode2D.Impulse);


				col.transform.parent.parent.GetComponent<Animator> ().Play ("enemy_12DieAnimation", -1, 0f);
				col.transform.parent.parent.GetComponent<Animator> ().speed = 1f;

				// Random.Range(0, 3) with ints picks index 0, 1 or 2, so seagullSounds needs at
				// least three clips.
				unit_soundsource.PlayOneShot (AudioController.control.seagullSounds [Random.Range (0, 3)]);

				if (isOnFire == true) {
					fire.gameObject.SetActive (true);
					cc.GameLevelControllerScriptRef.TurnFireWeakerFunc ();
				}

				cc.number_of_times_hit_small_bird++;

				Social_Controller.control.Small_Bird_Achiv ();

				GameInfoController.control.list_of_hit_items.Add (12);
				break;

			case "enemy_32":
				// Same as enemy_12 except for the e_32 constants; it reuses the bird animation,
				// the seagull sounds and hit code 12.
				col.transform.GetComponent<CircleCollider2D> ().enabled = false;
				Play_Hit_Animation ();
				ChangeRandomHitSprite ();

				rememberXVelocity = Mathf.Abs (rb.velocity.x);
				rememberYVelocity = Mathf.Abs (rb.velocity.y);

				rb.velocity = new Vector2 (0f, 0f);

				rb.AddForce (new Vector2 (cc.e_32bounc_fw + (rememberXVelocity * 4f),
					cc.e_32bounc_up + (rememberYVelocity * 4f))
					, ForceMode2D.Impulse);


				col.transform.parent.parent.GetComponent<Animator> ().Play ("enemy_12DieAnimation", -1, 0f);
				col.transform.parent.parent.GetComponent<Animator> ().speed = 1f;

				unit_soundsource.PlayOneShot (AudioController.control.seagullSounds [Random.Range (0, 3)]);

				if (isOnFire == true) {
					fire.gameObject.SetActive (true);
					cc.GameLevelControllerScriptRef.TurnFireWeakerFunc ();
				}

				cc.number_of_times_hit_small_bird++;

				Social_Controller.control.Small_Bird_Achiv ();

				GameInfoController.control.list_of_hit_items.Add (12);
				break;

			case "enemy_14": // chainsaw witch           

				// Blood, voice and an e_14 bounce, with slow motion, the enemy's audio switched
				// off and a strong spin.
				col.transform.GetComponent<BoxCollider2D> ().enabled = false;

				BloodParticles ();

				Play_Hit_Animation ();

				ChangeRandomHitSprite ();

				Play_Audio_Voice (false);


				Enemy_14Script e14refScript = col.transform.parent.parent.gameObject.GetComponent<Enemy_14Script>();

				e14refScript.blood.gameObject.SetActive (true);

				rememberXVelocity = Mathf.Abs (rb.velocity.x);
				rememberYVelocity = Mathf.Abs (rb.velocity.y);

				rb.velocity = new Vector2 (0f, 0f);

				rb.AddForce (new Vector2(cc.e_14bounc_fw + (rememberXVelocity * 4f),
					cc.e_14bounc_up + (rememberYVelocity * 4f))
					, ForceMode2D.Impulse);

				unit_soundsource.PlayOneShot (AudioController.control.chainsaw_boost_sound);

				if (isOnFire == true) {
					fire.gameObject.SetActive (true);
					cc.GameLevelControllerScriptRef.TurnFireWeakerFunc ();
				}

				cc.GameLevelControllerScriptRef.StartCoroutine (cc.GameLevelControllerScriptRef.SlowMoHit(false, Vector2.zero));

				col.transform.parent.parent.GetComponent<AudioSource>().enabled = false;

				// A torque of -15000, against the usual -800, sets off a fast clockwise spin.
				rb.AddTorque (-15000f);

				Social_Controller.control.Chainsaw_Achiv ();

				GameInfoController.control.list_of_hit_items.Add (14);

				break;

			case "enemy_15": // potato head

				col.transform.GetComponent<BoxCollider2D> ().enabled = false;

				Play_Hit_Animation ();

				ChangeRandomHitSprite ();


				// The roll is 0 to 24, so 23 of 25 hits (92%) take the normal bounce and 2 of 25
				// (8%) take the special one.
				int rare_bonus_roll = Random.Range(0, 25);

				if (rare_bonus_roll < 23) {
					col.transform.parent.parent.GetComponent<Animator> ().enabled = true;
					col.transform.parent.parent.GetComponent<Animator> ().Play ("enemy_15Animation", -1, 0f);
					col.transform.parent.parent.GetComponent<Animator> ().speed = 1f;

					rememberXVelocity = Mathf.Abs (rb.velocity.x);
					rememberYVelocity = Mathf.Abs (rb.velocity.y);

					rb.velocity = new Vector2 (0f, 0f);

					rb.AddForce (new Vector2 (cc.e_15bounc_fw_normal + (rememberXVelocity * 4f),
						cc.e_15bounc_up_normal + (rememberYVelocity * 4f))
						, ForceMode2D.Impulse);

					AudioController.control.Play_Potatohead_1_Sound ();

					GameInfoController.control.list_of_hit_items.Add (15);
				} else {
					AudioController.control.Play_Potatohead_2_Sound ();

					col.transform.parent.parent.GetComponent<Animator> ().enabled = true;
					col.transform.parent.parent.GetComponent<Animator> ().Play ("enemy_15rareAnimation", -1, 0f);
					col.transform.parent.parent.GetComponent<Animator> ().speed = 1f;

					// The rare outcome adds slow motion only when cc.e_15IsSlowMo is set.
					if (cc.e_15IsSlowMo == true) {
						cc.GameLevelControllerScriptRef.StartCoroutine (cc.GameLevelControllerScriptRef.SlowMoHit (false, Vector2.zero));
					}

					rememberXVelocity = Mathf.Abs (rb.velocity.x);
					rememberYVelocity = Mathf.Abs (rb.velocity.y);

					rb.velocity = new Vector2 (0f, 0f);

					rb.AddForce (new Vector2 (cc.e_15bounc_fw_special + (rememberXVelocity * 4f),
						cc.e_15bounc_up_special + (rememberYVelocity * 4f))
						, ForceMode2D.Impulse);	

					AudioController.control.Play_Boost_Sound();

					GameInfoController.control.list_of_hit_items.Add (48);
				}
					

				// Fire is renewed on both outcomes.
				if (isOnFire == true) {
					fire.gameObject.SetActive (true);
					cc.GameLevelControllerScriptRef.TurnFireWeakerFunc ();
				}

				Social_Controller.control.Potato_Head_Achiv ();

				break;


			case "enemy_17":

				// Small explosive: voice, die animation, grey tint, small explosion sound and
				// blood, with the bomb counter raised.
				col.transform.GetComponent<CircleCollider2D> ().enabled = false;

				Play_Hit_Animation ();

				ChangeRandomHitSprite ();

				Play_Audio_Voice (false);

				col.transform.parent.parent.GetComponent<Animator> ().Play ("enemy_17dieAnimation", -1, 0f);
				col.transform.parent.parent.GetComponent<Animator> ().speed = 1f;

				rememberXVelocity = Mathf.Abs (rb.velocity.x);
				rememberYVelocity = Mathf.Abs (rb.velocity.y);

				rb.velocity = new Vector2 (0f, 0f);

				rb.AddForce (new Vector2 ((cc.e_17bounc_fw + (rememberXVelocity * 4f)) * cc.bombs_bonus_bounce,
					cc.e_17bounc_up + (rememberYVelocity * 4f)) * cc.bombs_bonus_bounce
					, ForceMode2D.Impulse);

				cc.GameLevelControllerScriptRef.TurnUnitGreyAfterExplosionFunc();

				AudioController.control.Play_Small_Explosion_Sound ();
				BloodParticles ();

				if (spearArrowRef != null) {
					spearArrowRef.disconnect ();
				}

				if (isOnFire == true) {
					fire.gameObject.SetActive (true);
					cc.GameLevelControllerScriptRef.TurnFireWeakerFunc ();
				}

				cc.number_of_times_hit_bombs++;

				Social_Controller.control.Check_Number_of_Bombs_Hit_Achiv ();
				GameInfoController.control.list_of_hit_items.Add (17);
				break;

			case "enemy_18":

				// Same handling as enemy_17 with enemy_18's animation, bounce values and hit code.
				col.transform.GetComponent<CircleCollider2D> ().enabled = false;

				Play_Hit_Animation ();

				ChangeRandomHitSprite ();

				Play_Audio_Voice (false);

				col.transform.parent.parent.GetComponent<Animator> ().enabled = true;
				col.transform.parent.parent.GetComponent<Animator> ().Play ("enemy_18dieAnimation", -1, 0f);
				col.transform.parent.parent.GetComponent<Animator> ().speed = 1f;

				rememberXVelocity = Mathf.Abs (rb.velocity.x);
				rememberYVelocity = Mathf.Abs (rb.velocity.y);

				rb.velocity = new Vector2 (0f, 0f);

				rb.AddForce (new Vector2 ((cc.e_18bounc_fw + (rememberXVelocity * 4f)) * cc.bombs_bonus_bounce,
					cc.e_18bounc_up + (rememberYVelocity * 4f)) * cc.bombs_bonus_bounce
					, ForceMode2D.Impulse);


				cc.GameLevelControllerScriptRef.TurnUnitGreyAfterExplosionFunc();

				AudioController.control.Play_Small_Explosion_Sound ();
				BloodParticles ();

				if (spearArrowRef != null) {
					spearArrowRef.disconnect ();
				}

				if (isOnFire == true) {
					fire.gameObject.SetActive (true);
					cc.GameLevelControllerScriptRef.TurnFireWeakerFunc ();
				}

				cc.number_of_times_hit_bombs++;

				Social_Controller.control.Check_Number_of_Bombs_Hit_Achiv ();
				GameInfoController.control.list_of_hit_items.Add (18);
				break;

			case "enemy_19": // banaman

				// Punch hit: an e_19 bounce with optional slow motion. The enemy stops walking, is
				// destroyed after one second, and sets the unit on fire.
				col.transform.GetComponent<BoxCollider2D> ().enabled = false;

				Play_Hit_Animation ();

				ChangeRandomHitSprite ();

				Play_Audio_Voice (false);

				col.transform.parent.parent.GetComponent<Animator> ().Play ("enemy_19punchAnimation", -1, 0f);
				col.transform.parent.parent.GetComponent<Animator> ().speed = 1f;

				rememberXVelocity = Mathf.Abs (rb.velocity.x);
				rememberYVelocity = Mathf.Abs (rb.velocity.y);

				rb.velocity = new Vector2 (0f, 0f);

				rb.AddForce (new Vector2 (cc.e_19bounc_fw + (rememberXVelocity * 4f),
					cc.e_19bounc_up + (rememberYVelocity * 4f))
					, ForceMode2D.Impulse);

				if (cc.e_19IsSlowMo == true) {
					cc.GameLevelControllerScriptRef.StartCoroutine (cc.GameLevelControllerScriptRef.SlowMoHit(false, Vector2.zero));
				}

				unit_soundsource.pitch = 1f;
				AudioController.control.Play_Boost_Sound ();
				unit_soundsource.PlayOneShot(AudioController.control.nanayukenSound);
				unit_soundsource.PlayOneShot(AudioController.control.bananaFirePunchSound);

				col.transform.parent.parent.GetComponent<enemy_19Script> ().allowedToWalk = false;

				Destroy (col.transform.parent.parent.gameObject, 1f);

				// A delay this short resumes on a later frame, so the unit catches fire just after
				// the punch.
				StartCoroutine (delayStartFire(0.0006f));

				Social_Controller.control.Banana_Achiv ();

				GameInfoController.control.list_of_hit_items.Add (19);
				break;

			case "enemy_20":
				
				// Same fire-or-shield bounce as enemy_4; otherwise the unit dies against the wall.
				if ((isOnFire == true) || shield_active == true) {


					Play_Hit_Animation ();
					ChangeRandomHitSprite ();

					rememberXVelocity = Mathf.Abs (rb.velocity.x);
					rememberYVelocity = Mathf.Abs (rb.velocity.y);


					rb.velocity = new Vector2 (0f, 0f);

					rb.AddForce (new Vector2 (cc.e_2bounc_fw + (rememberXVelocity * 4f),
						cc.e_2bounc_up + (rememberYVelocity * 4f))					
						, ForceMode2D.Impulse);


					unit_soundsource.PlayOneShot (AudioController.control.onFireSoSpikesDontHurtSound);

					//set off goodie on it's own

					if (isOnFire == false && GameInfoController.control.goodie4BTNSelected == 6) {
						GameInfoController.control.GUIScriptRef.goodieIcon4.color = new Color (1f, 1f, 1f, 0.3f);
						cc.GameLevelControllerScriptRef.Deactivate_Shield (cc.GameLevelControllerScriptRef.remember_shield_scale);
					}

					GameInfoController.control.list_of_hit_items.Add (49);
				}
				else {
					Add_Plus_Cash_Icon (100, new Vector2 (transform.position.x, transform.position.y + 1f));
					dead = true;
					wasItABloodyEnd = true;
					unitSpriteRenderer.sprite = bloodyUnitSprite;
					// The unit is placed 1.1 left of the collider's parent and turned 90 degrees,
					// and y is raised to at least 0.75.
					transform.position = new Vector2 (col.transform.parent.position.x - 1.1f, transform.position.y);
					transform.eulerAngles = new Vector3 (transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y, 90f);
					cc.gameOver = true;
					GetComponent<CircleCollider2D> ().enabled = false;
					col.transform.GetComponent<BoxCollider2D> ().enabled = false;
					rb.velocity = new Vector2 (rb.velocity.x, 0f);
					rb.isKinematic = true;

					if (GameInfoController.control.unitSelected != 14) {
						_anim.Play ("bloodyUnitSpriteAnimation", -1, 0f);
						_anim.speed = 1f;
					}


					col.transform.parent.parent.GetComponent<Animator> ().enabled = true;

					if (transform.position.y < 0.75f) {
						transform.position = new Vector2 (transform.position.x, 0.75f);
					}

					BloodParticles ();

					ActivateBloodOnGround (true, false);

					unit_soundsource.PlayOneShot (AudioController.control.spikesWetDieSound);

					Social_Controller.control.Spike_Wall_Achiv ();

					GameInfoController.control.list_of_hit_items.Add (20);
				}

				break;


			case "enemy_21_jump_col":
				// The jump collider sits four levels below the enemy root; touching it only starts
				// the jump animation once.
				col.transform.parent.parent.parent.parent.GetComponent<Animator> ().enabled = true;
				col.transform.parent.parent.parent.parent.GetComponent<Animator> ().Play ("enemy_21JumpAnimation", -1, 0f);
				col.transform.parent.parent.parent.parent.GetComponent<Animator> ().speed = 1f;
				col.transform.GetComponent<BoxCollider2D> ().enabled = false;
				break;

			case "enemy_21": // fire guy

				// Fire enemy: voice and an e_21 bounce. The spear is released and the fire sprite
				// switched on, and got-on-fire counters and achievements are raised.
				col.transform.GetComponent<BoxCollider2D> ().enabled = false;

				Play_Hit_Animation ();

				ChangeRandomHitSprite ();

				Play_Audio_Voice (false);

				rememberXVelocity = Mathf.Abs (rb.velocity.x);
				rememberYVelocity = Mathf.Abs (rb.velocity.y);

				rb.velocity = new Vector2 (0f, 0f);

				rb.AddForce (new Vector2 (cc.e_21bounc_fw + (rememberXVelocity * 4f),
					cc.e_21bounc_up + (rememberYVelocity * 4f))
					, ForceMode2D.Impulse);

				if (spearArrowRef != null) {
					spearArrowRef.disconnect ();
				}

				fire.gameObject.SetActive (true);
				cc.GameLevelControllerScriptRef.TurnFireWeakerFunc ();

				cc.number_of_times_got_on_fire++;

				Social_Controller.control.Check_Number_of_Fires_Achiv ();
				Social_Controller.control.Fire_Guy_Achiv ();
				GameInfoController.control.list_of_hit_items.Add (21);
				break;

			case "enemy_22": // sun guy

				// Slow motion centred on the enemy, then the same fire handling as enemy_21 with
				// e_22 values.
				cc.GameLevelControllerScriptRef.StartCoroutine (cc.GameLevelControllerScriptRef.SlowMoHit(true, col.transform.parent.parent.transform.position));

				col.transform.GetComponent<CircleCollider2D> ().enabled = false;

				Play_Hit_Animation ();

				ChangeRandomHitSprite ();

				Play_Audio_Voice (false);

				col.transform.parent.parent.GetComponent<Animator> ().Play ("enemy_22dieAnimation", -1, 0f);
				col.transform.parent.parent.GetComponent<Animator> ().speed = 1f;

				rememberXVelocity = Mathf.Abs (rb.velocity.x);
				rememberYVelocity = Mathf.Abs (rb.velocity.y);

				rb.velocity = new Vector2 (0f, 0f);

				rb.AddForce (new Vector2 (cc.e_22bounc_fw + (rememberXVelocity * 4f),
					cc.e_22bounc_up + (rememberYVelocity * 4f))
					, ForceMode2D.Impulse);

				if (spearArrowRef != null) {
					spearArrowRef.disconnect ();
				}

				fire.gameObject.SetActive (true);
				cc.GameLevelControllerScriptRef.TurnFireWeakerFunc ();

				cc.number_of_times_got_on_fire++;

				Social_Controller.control.Check_Number_of_Fires_Achiv ();
				Social_Controller.control.Sun_Guy_Achiv ();

				GameInfoController.control.list_of_hit_items.Add (22);
				break;

			case "enemy_23": // jeep

				// Vehicle hit: blood and an e_23 bounce. The vehicle's animator stops and
				// explosions start, its driver is released through activateCarGuy, and slow
				// motion, grey tint and explosion sound follow.
				col.transform.GetComponent<BoxCollider2D> ().enabled = false;

				Play_Hit_Animation ();

				ChangeRandomHitSprite ();

				Play_Audio_Voice (false);
				BloodParticles ();

				rememberXVelocity = Mathf.Abs (rb.velocity.x);
				rememberYVelocity = Mathf.Abs (rb.velocity.y);

				rb.velocity = new Vector2 (0f, 0f);

				rb.AddForce (new Vector2 (cc.e_23bounc_fw + (rememberXVelocity * 4f),
					cc.e_23bounc_up + (rememberYVelocity * 4f))
					, ForceMode2D.Impulse);

				col.transform.parent.parent.GetComponent<Animator> ().enabled = false;
				col.transform.parent.parent.GetComponent<Enemy_23Script> ().explosions.SetActive (true);
				col.transform.parent.parent.GetComponent<Enemy_23Script> ().activateCarGuy ();

				cc.GameLevelControllerScriptRef.StartCoroutine (cc.GameLevelControllerScriptRef.SlowMoHit(false, Vector2.zero));
				cc.GameLevelControllerScriptRef.TurnUnitGreyAfterExplosionFunc();

				AudioController.control.Play_Boost_Sound();
				AudioController.control.Play_Big_Explosion_Sound ();

				Social_Controller.control.Jeep_Achiv ();

				GameInfoController.control.list_of_hit_items.Add (23);
				break;

			case "enemy_13": // uzi dog

				// This case only plays the hit effects; OnTriggerStay2D pushes the unit for as
				// long as it overlaps this enemy.
				Social_Controller.control.Uzi_Dog_Achiv ();

				Play_Hit_Animation ();

				ChangeRandomHitSprite ();

				Play_Audio_Voice (false);
				BloodParticles ();

				GameInfoController.control.list_of_hit_items.Add (43);
				break;

			case "enemy_24":

				GameInfoController.control.list_of_hit_items.Add (24);

				// Play replaces the clip on unit_soundsource, so this sound uses the shared source
				// rather than a one-shot.
				unit_soundsource.clip = AudioController.control.whale_buildup_sound;
				unit_soundsource.Play ();

				col.transform.parent.parent.GetComponent<Enemy_24Script> ().eatSoSrartAnimations ();
				// The enemy takes over through eatSoSrartAnimations; the collider object is
				// hidden, and spear and fire are released.
				col.gameObject.SetActive (false);

				if (spearArrowRef != null) {
					spearArrowRef.disconnect ();
				}

				if (isOnFire == true) {
					fire.gameObject.SetActive (false);
					isOnFire = false;
				}
				break;

			case "enemy_25":

				// Breakable enemy whose randomiser (0 to 3) sets the rock sprite, the cash reward
				// (100, 200, 500 or 1000), the hit code and the bounce constants.
				Enemy_25Script e25RefScript = col.transform.parent.parent.GetComponent<Enemy_25Script> ();

				e25RefScript.sprite.SetActive (false);
				col.gameObject.SetActive (false);
				col.transform.GetComponent<BoxCollider2D> ().enabled = false;

				Play_Audio_Voice (false);
				ChangeRandomHitSprite ();

				rememberXVelocity = Mathf.Abs (rb.velocity.x);
				rememberYVelocity = Mathf.Abs (rb.velocity.y);

				rb.velocity = new Vector2 (0f, 0f);

				// Twenty debris rocks, each destroyed after 5 seconds, share the sprite picked by
				// randomiser.
				for (int i = 0; i < 20; i++) {
					GameObject small_rock = (GameObject)Instantiate (e25RefScript.small_rock_fab,
						new Vector2 (Random.Range (col.transform.position.x - 1f, col.transform.position.x + 1f), Random.Range (col.transform.position.y - 1f, col.transform.position.y + 1f)),
						Quaternion.identity);
					Destroy (small_rock, 5f);
					small_rock.transform.SetParent (Camera.main.transform.parent.parent);

					Rock_Move_To_Position rock_ref = small_rock.GetComponent<Rock_Move_To_Position> ();
					if (e25RefScript.randomiser == 0) {
						rock_ref.child.GetComponent<SpriteRenderer> ().sprite = rock_ref.rock_sprites [0];
					} else if (e25RefScript.randomiser == 1) {
						rock_ref.child.GetComponent<SpriteRenderer> ().sprite = rock_ref.rock_sprites [1];
					} else if (e25RefScript.randomiser == 2) {
						rock_ref.child.GetComponent<SpriteRenderer> ().sprite = rock_ref.rock_sprites [2];
					} else if (e25RefScript.randomiser == 3) {
						rock_ref.child.GetComponent<SpriteRenderer> ().sprite = rock_ref.rock_sprites [3];
					}
				}

				// A randomiser outside 0 to 3 leaves the velocity at zero with no impulse or cash.
				if (e25RefScript.randomiser == 0) { // rock
					Add_Plus_Cash_Icon (100, transform.position);
					GameInfoController.control.list_of_hit_items.Add (25);
					cc.cashBagsCollected += 100;

					rb.AddForce (new Vector2 (cc.e_25bounc_fw_rock + (rememberXVelocity * 4f),
						cc.e_25bounc_up_rock + (rememberYVelocity * 4f))
						, ForceMode2D.Impulse);
				} else if (e25RefScript.randomiser == 1) { // iron
					Add_Plus_Cash_Icon (200, transform.position);
					GameInfoController.control.list_of_hit_items.Add (45);
					cc.cashBagsCollected += 200;

					rb.AddForce (new Vector2 (cc.e_25bounc_fw_iron + (rememberXVelocity * 4f),
						cc.e_25bounc_up_iron + (rememberYVelocity * 4f))
						, ForceMode2D.Impulse);
				} else if (e25RefScript.randomiser == 2) { // gold
					Add_Plus_Cash_Icon (500, transform.position);
					GameInfoController.control.list_of_hit_items.Add (46);
					cc.cashBagsCollected += 500;

					rb.AddForce (new Vector2 (cc.e_25bounc_fw_gold + (rememberXVelocity * 4f),
						cc.e_25bounc_up_gold + (rememberYVelocity * 4f))
						, ForceMode2D.Impulse);
				} else if (e25RefScript.randomiser == 3) { // diamond
					Add_Plus_Cash_Icon (1000, transform.position);
					GameInfoController.control.list_of_hit_items.Add (47);
					cc.cashBagsCollected += 1000;

					rb.AddForce (new Vector2 (cc.e_25bounc_fw_diamond + (rememberXVelocity * 4f),
						cc.e_25bounc_up_diamond + (rememberYVelocity * 4f))
						, ForceMode2D.Impulse);

					Social_Controller.control.Hit_Diamond_Achiv ();
				}

				// Goes through the controller's unitScriptRef rather than this instance's field.
				GameInfoController.control.unitScriptRef.unit_soundsource.PlayOneShot (AudioController.control.goldBreak);
				break;

			case "enemy_29":

				Enemy_29Script e29RefScript = col.transform.parent.parent.GetComponent<Enemy_29Script> ();

				// At very high speed the meteorite is moved onto the unit so the break happens
				// where the player is.
				if (rb.velocity.magnitude > speed_needed_to_make_colliders_big) {
					col.transform.parent.parent.position = transform.position;
				}

				cc.GameLevelControllerScriptRef.StartCoroutine (cc.GameLevelControllerScriptRef.SlowMoHit(false, Vector2.zero));

				// Both collider objects are switched off so the break happens once; the sprite is
				// detached and hidden just after.
				e29RefScript.cols [0].SetActive (false);
				e29RefScript.cols [1].SetActive (false);

				StartCoroutine (Delay_Disable_Meteorite (col));

				e29RefScript.sprite.transform.SetParent (Camera.main.transform.parent.parent);

				Play_Audio_Voice (false);

				Add_Plus_Cash_Icon (100, new Vector2 (col.transform.position.x, col.transform.position.y));
				cc.cashBagsCollected += 100;

				unit_soundsource.PlayOneShot (AudioController.control.squareGuyBreaksToPiecesSound);
				unit_soundsource.PlayOneShot (AudioController.control.goldBreak);

				for (int i = 0; i < 20; i++) {
					GameObject small_rock = (GameObject)Instantiate (e29RefScript.small_rock_fab,
						new Vector2 (Random.Range (col.transform.position.x - 1f, col.transform.position.x + 1f), Random.Range (col.transform.position.y - 1f, col.transform.position.y + 1f)),
						Quaternion.identity);
					Destroy (small_rock, 5f);
					small_rock.transform.SetParent (Camera.main.transform.parent.parent);
					small_rock.GetComponent<Rock_Move_To_Position> ().child.GetComponent<SpriteRenderer> ().sprite = small_rock.GetComponent<Rock_Move_To_Position> ().rock_sprites [0];
				}

				// The particles are detached to the camera, shown, and destroyed after 5 seconds.
				e29RefScript.particlesobj.transform.SetParent (Camera.main.transform);
				e29RefScript.particlesobj.SetActive (true);
				Destroy (e29RefScript.particlesobj, 5f);

				// y is kept signed and the impulse on it is not multiplied: vx 50, vy -10 gives
				// (180, -10).
				rememberXVelocity = Mathf.Abs (rb.velocity.x);
				rememberYVelocity = rb.velocity.y;

				rb.velocity = new Vector2 (0f, 0f);

				rb.AddForce (new Vector2 (rememberXVelocity * 4f * 0.9f, rememberYVelocity), ForceMode2D.Impulse);

				Social_Controller.control.Meteorite_Achiv ();

				GameInfoController.control.list_of_hit_items.Add (52);
				break;
		
			case "enemy_26":

				// This enemy handles the contact itself through firstTeleport; the trigger object
				// is hidden so it fires once.
				col.transform.parent.parent.GetComponent<Enemy_26Script> ().firstTeleport ();
				col.gameObject.SetActive (false);

				Social_Controller.control.Kogu_Achiv ();

				GameInfoController.control.list_of_hit_items.Add (26);

				
				break;


			case "smallrocket":

				// Matches the rockets Shoot spawns for gun 12, which it names "smallrocket". Their
				// hit gives a gun_small_rocket bounce, an explosion effect and the destruction of
				// the rocket.
				rememberXVelocity = Mathf.Abs (rb.velocity.x);
				rememberYVelocity = Mathf.Abs (rb.velocity.y);

				rb.velocity = new Vector2 (0f, 0f);

				rb.AddForce (new Vector2 (cc.gun_small_rocket_12_fw_force + (rememberXVelocity * 4f),
					cc.gun_small_rocket_12_up_force + (rememberYVelocity * 4f))
					, ForceMode2D.Impulse);

				Play_Audio_Voice (false);

				cc.GameLevelControllerScriptRef.TurnUnitGreyAfterExplosionFunc();

				AudioController.control.Play_Big_Explosion_Sound ();

				expl = (GameObject)Instantiate (explosionFab,
					transform.position,
					Quaternion.identity);
				Destroy (expl, 1f);
				expl.transform.SetParent (Camera.main.transform.parent.parent);

				Destroy (col.transform.parent.parent.gameObject);

				col.gameObject.SetActive (false);

				guns_soundsource.PlayOneShot (AudioController.control.bloodySounds [Random.Range (0, AudioController.control.bloodySounds.Length)]);

				break;


			case "enemy_28":

				// The tank has two trigger colliders, told apart by name: the wheels kill unless
				// shielded, and the roof bounces.
				if (col.name == "col_wheels") {

					if (shield_active == true) {

						Play_Hit_Animation ();
						ChangeRandomHitSprite ();

						rememberXVelocity = Mathf.Abs (rb.velocity.x);
						rememberYVelocity = Mathf.Abs (rb.velocity.y);


						rb.velocity = new Vector2 (0f, 0f);

						rb.AddForce (new Vector2 (cc.e_2bounc_fw + (rememberXVelocity * 4f),
							cc.e_2bounc_up + (rememberYVelocity * 4f))					
							, ForceMode2D.Impulse);

						col.enabled = false;

						unit_soundsource.PlayOneShot (AudioController.control.onFireSoSpikesDontHurtSound);

						//set off goodie on it's own

						if (GameInfoController.control.goodie4BTNSelected == 6) {
							GameInfoController.control.GUIScriptRef.goodieIcon4.color = new Color (1f, 1f, 1f, 0.3f);
							cc.GameLevelControllerScriptRef.Deactivate_Shield (cc.GameLevelControllerScriptRef.remember_shield_scale);
						}

						GameInfoController.control.list_of_hit_items.Add (49);

					} else {
						// Tank death calls GAMEOVERFUNCTION directly and sets
						// gameOverFunctionsActivated, so CheckGameOver does not call it again.
						dead = true;
						wasItABloodyEnd = true;

						unitSpriteRenderer.sprite = bloodyUnitSprite;
						transform.position = new Vector2 (transform.position.x, 0.63f);
						transform.rotation = Quaternion.identity;
						cc.gameOver = true;

						GAMEOVERFUNCTION (true);
						gameOverFunctionsActivated = true;

						rb.velocity = new Vector2 (rb.velocity.x, 0f);
						rb.isKinematic = true;

						// The big ground blood also shows tank trails.
						ActivateBloodOnGround (true, true); // YES, KILLED BY THE TANK

						unit_soundsource.PlayOneShot (AudioController.control.spikesWetDieSound);

						GetComponent<CircleCollider2D> ().enabled = false;

						unitSpriteRenderer.enabled = false;

						if (isOnFire == true) {
							fire.gameObject.SetActive (false);
							isOnFire = false;
						}
						Add_Plus_Cash_Icon (100, new Vector2 (transform.position.x, transform.position.y + 1f));


						GameInfoController.control.list_of_hit_items.Add (28);
					}
				} else if (col.name == "col_roof") {

					Play_Audio_Voice (false);
					GameInfoController.control.list_of_hit_items.Add (28);

					Play_Hit_Animation ();

					ChangeRandomHitSprite ();

					BloodParticles ();

					AudioController.control.Play_Hit_Ground_Sound();

					// The integer roll is 0 to 4, so 1 in 5 roof hits destroys the tank with an
					// 80-based bounce; the rest give a 120-based bounce.
					float rand_num = Random.Range(0, 5);
					if (rand_num >= 4f) {
						col.transform.parent.parent.GetComponent<Rigidbody2D> ().velocity = Vector2.zero;

						AudioController.control.Play_Big_Explosion_Sound ();
						expl = (GameObject)Instantiate (explosionFab,
							col.transform.position,
							Quaternion.identity);
						Destroy (expl, 1f);

						col.transform.parent.parent.GetComponent<AudioSource> ().enabled = false;

						rememberXVelocity = Mathf.Abs (rb.velocity.x);
						rememberYVelocity = Mathf.Abs (rb.velocity.y);

						rb.velocity = new Vector2 (0f, 0f);

						rb.AddForce (new Vector2 (80 + (rememberXVelocity * 4f),
							80 + (rememberYVelocity * 4f))
							, ForceMode2D.Impulse);

						Social_Controller.control.Destroy_Tank_Achiv ();
					} else {
						rememberXVelocity = Mathf.Abs (rb.velocity.x);
						rememberYVelocity = Mathf.Abs (rb.velocity.y);

						rb.velocity = new Vector2 (0f, 0f);

						rb.AddForce (new Vector2 (120 + (rememberXVelocity * 4f),
							120 + (rememberYVelocity * 4f))
							, ForceMode2D.Impulse);
					}
				}

				break;

			// Ends initialization: the cache enemy spawned in Initialization is destroyed, the
			// unit object is deactivated, and the body is made dynamic.
			case "empty_enemy_to_cache(Clone)":

				gameObject.SetActive (false);
				initializing = false;
				rb.isKinematic = false;
				Destroy (col.transform.parent.parent.gameObject);


				Debug.Log ("HAS HIT CACHE ENEMY");

				break;
			}

		}
	}

	/// <summary>
	/// Hides the meteorite sprite after a very short delay, which resumes no earlier than the next
	/// frame.
	/// </summary>
	IEnumerator Delay_Disable_Meteorite(Collider2D col) {
		yield return new WaitForSeconds (0.002f);
		col.transform.parent.parent.GetComponent<Enemy_29Script> ().sprite.SetActive (false);
	}

	/// <summary>
	/// Solid collision, matched on the collided object's own name rather than a grandparent's.
	/// </summary>
	void OnCollisionEnter2D (Collision2D col) {
		if (col.gameObject.name == "enemy_34") {

			// Fire or shield gives a fixed 80-based bounce and turns off both of the enemy's
			// colliders. Goodie slot 4 at value 6 uses the shield up.
			if (shield_active == true || isOnFire == true) {

				Play_Hit_Animation ();
				ChangeRandomHitSprite ();

				float speedX = Mathf.Abs (rb.velocity.x);
				float speedY = Mathf.Abs (rb.velocity.y);


				rb.velocity = new Vector2 (0f, 0f);

				rb.AddForce (new Vector2 (80 + (speedX * 4f),
					80 + (speedY * 4f))
					, ForceMode2D.Impulse);

				col.gameObject.GetComponent<Enemy_34Script> ().col [0].enabled = false;
				col.gameObject.GetComponent<Enemy_34Script> ().col [1].enabled = false;

				unit_soundsource.PlayOneShot (AudioController.control.onFireSoSpikesDontHurtSound);

				//set off goodie on it's own

				if (isOnFire == false && GameInfoController.control.goodie4BTNSelected == 6) {
					GameInfoController.control.GUIScriptRef.goodieIcon4.color = new Color (1f, 1f, 1f, 0.3f);
					cc.GameLevelControllerScriptRef.Deactivate_Shield (cc.GameLevelControllerScriptRef.remember_shield_scale);
				}

				GameInfoController.control.list_of_hit_items.Add (49);
			} else {

				// ADD POINTS
				Add_Plus_Cash_Icon (50, col.transform.position);

				// Capture branch: the jetpack and control are switched off, and the unit is
				// parented to the enemy's sprite.
				rocketActivated = false;
				rocketObj.SetActive (false);

				BloodParticles ();

				Play_Audio_Voice (false);

				allowedToControl = false;

				AudioController.control.Play_Hit_Ground_Sound ();

				transform.SetParent (col.gameObject.GetComponent<Enemy_34Script> ().sprite.transform);

				// Above speed 160, or when the unit's collider radius is 0.75 or more, the unit is
				// turned to face away from the enemy centre and snapped to a fixed local spot.
				if (rb.velocity.magnitude > 160f || GetComponent<CircleCollider2D> ().radius >= 0.75f) {

					Vector2 dir2 = (col.transform.position - transform.position).normalized;
					float angle = Mathf.Atan2 (dir2.y, dir2.x) * Mathf.Rad2Deg - 270;
					transform.rotation = Quaternion.AngleAxis (angle, Vector3.forward);

					unitSpriteRenderer.transform.localPosition = new Vector2 (0f, 0.97f);
					transform.localPosition = new Vector2 (1.61f, -0.3f);
				}

				// Control ends here, but cc.gameOver is not set in this branch.
				rb.isKinematic = true;
				allowedToCollideGround = false;
				cc.GUIScriptRef.allowedToUseGoodies = false;
				wasItABloodyEnd = true;

				unitSpriteRenderer.sprite = bloodyUnitSprite;

				GetComponent<CircleCollider2D> ().enabled = false;

				col.gameObject.GetComponent<Enemy_34Script> ().eyes.SetActive (true);
				col.gameObject.GetComponent<Enemy_34Script> ().col [0].enabled = false;
				col.gameObject.GetComponent<Enemy_34Script> ().col [1].enabled = false;

				if (GameInfoController.control.unitSelected != 14) {
					_anim.Play ("bloodyUnitSpriteAnimation", -1, 0f);
					_anim.speed = 1f;
				}

				unit_soundsource.PlayOneShot (AudioController.control.spikesWetDieSound);

				// The enemy falls with a gravity scale of 12 while its ground check runs.
				col.gameObject.GetComponent<Rigidbody2D> ().gravityScale = 12f;

				col.gameObject.GetComponent<Enemy_34Script> ().Start_Ground_Col_Checker ();

				jetpack_soundsource.enabled = false;

				if (spearArrowRef != null) {
					spearArrowRef.disconnect ();
				}

				Social_Controller.control.Black_Baron_Achiv ();

				GameInfoController.control.list_of_hit_items.Add (34);
			}
		}
	}

	void OnTriggerStay2D(Collider2D col) {
		// Runs every physics step while the unit overlaps enemy_13, adding a continuous e_13 push.
		if (col.transform.parent.parent != null && col.transform.parent.parent.name == "enemy_13") {
			rb.AddForce (new Vector2 (cc.e_13bounc_fw, cc.e_13bounc_up),
				ForceMode2D.Force);
		}
	}

	/// <summary>
	/// Only records the touch and starts controlling. mousePos keeps its previous value until the
	/// next MouseHold call.
	/// </summary>
	public void MouseDown(Vector3 pos) {
		pos1 = pos;
		controlling = true;
	}

	public void MouseHold(Vector3 pos) {
		pos1 = pos;

		// Viewport coordinates run from 0 to 1, like RectTransform anchors. A touch right of and
		// above the settings button's anchorMin, for example (0.95, 0.9) against anchors at (0.9,
		// 0.85), hides the line and is not used for aiming.
		_pos1Converted = Camera.main.ScreenToViewportPoint(pos1);
		if (_pos1Converted.x > settingsBTNRect.anchorMin.x) {
			if (_pos1Converted.y > settingsBTNRect.anchorMin.y) {
				
				lr.enabled = false;
				clickCircle.SetActive(false);
				return;
			}
		}

		if (allowedToControl)
		{	
			mousePos = Camera.main.ScreenToWorldPoint(pos);
			mousePos.z = 0;
			
			
			lr.enabled = true;

			// The texture offset scrolls with level time so the aim line appears to flow.
			lr.material.SetTextureOffset("_MainTex", new Vector2(-Time.timeSinceLevelLoad * 2f, 0f));
				
			float clickDistance = Vector2.Distance (mousePos, transform.position);
			// The texture repeats once per world unit of line length.
			lr.material.SetTextureScale ("_MainTex", new Vector2 (clickDistance, 1f));
			
			lr.SetPosition(0, new Vector3(transform.position.x, transform.position.y, -1.9f));
			lr.SetPosition(1, new Vector3(mousePos.x, mousePos.y, -1.9f));
			clickCircle.SetActive(true);
			// The circle sits one unit in front of the unit's z so it draws above it.
			clickCircle.transform.position = new Vector3(mousePos.x, mousePos.y, transform.position.z - 1f);
		}
	}

	/// <summary>
	/// Releases control and hides the aim line and circle; the position is not used.
	/// </summary>
	void MouseUp(Vector3 pos) {
		controlling = false;
		lr.enabled = false;
		clickCircle.SetActive(false);
	}

	/// <summary>
	/// On press, an automatic gun starts a shooting chain and any other gun fires once. Releasing
	/// the button stops the chain.
	/// </summary>
	public void clickedUnitButtonToShoot(bool isClickingDown) {
		if (isClickingDown) {
			if (isAutomaticGunSelected) {
				StartCoroutine(automaticShooting());
				isAutomaticGunAllowedToLoop = true;
			}
			if (!isAutomaticGunSelected) {
				Shoot ();
			}
		}
		if (!isClickingDown) {
			isAutomaticGunAllowedToLoop = false;
		}
	}

	/// <summary>
	/// Fires at once, then fires again every automaticGunSpeed seconds while
	/// isAutomaticGunAllowedToLoop stays true.
	/// </summary>
	IEnumerator automaticShooting() {
		Shoot ();
		yield return new WaitForSeconds(automaticGunSpeed);
		if (isAutomaticGunAllowedToLoop) {
			StartCoroutine (automaticShooting());
		}
	}

	/// <summary>
	/// Fires one shot. It checks that shooting is allowed, that a bullet icon is left and that
	/// reloading allows a shot. It then fades the icon, advances the counter, kicks the body up
	/// with the gun force, and plays the per-gun effects.
	/// </summary>
	public void Shoot() {


		if (allowedToShootWithGun == true) {

			// A kinematic body can shoot only before the first shot has been explained, which is
			// the tutorial pause.
			if (rb.isKinematic == false || cc.first_shoot_explained == false) {

				// animate gun icon
				GameInfoController.control.GUIScriptRef.gunImage.transform.parent.GetComponent<Animator> ().enabled = true;
				// Restarts the gun icon's shoot animation from frame 0.
				GameInfoController.control.GUIScriptRef.gunImage.transform.parent.GetComponent<Animator> ().Play ("gunIconShootAnimation", -1, 0f);
				GameInfoController.control.GUIScriptRef.gunImage.transform.parent.GetComponent<Animator> ().speed = 1f;

				// The first tutorial shot resumes physics with the velocity stored when the
				// tutorial paused it, saves the flag, and starts the next tutorial.
				if (cc.first_shoot_explained == false && rb.isKinematic == true && cc.gameOver == false) {
					rb.isKinematic = false;
					rb.velocity = cc.remember_velocity_before_first_shoot_tutorial;
					cc.first_shoot_explained = true;

					rb.angularVelocity = 0f;
					rb.AddTorque (-800f);

					cc.Save ();

					cc.GameLevelControllerScriptRef.StartCoroutine (cc.GameLevelControllerScriptRef.Tut_Explain_Moving_Turtle ());
					cc.GameLevelControllerScriptRef.tut_window.SetActive (false);
					print ("shoot explained");
				}


				if (GameInfoController.control.goodie4BTNSelected == 2) {
					GameInfoController.control.GUIScriptRef.goodieIcon4.color = new Color (1f, 1f, 1f, 0.3f);
				}

				// The first check keeps the index at zero or above before the list is read. With 3
				// icons and a counter of 4 the index would be -1, so the empty-clip branch runs.
				if ((cc.bulletSpritesListRef.Count - remainingBulletCounter) >= 0 &&
					(cc.bulletSpritesListRef [cc.bulletSpritesListRef.Count - remainingBulletCounter]) != null) {
					// While the reload circle shows, only a gunReloadSpeed above 0.5 allows a
					// shot.
					if (!cc.GUIScriptRef.reloadCircle.gameObject.activeSelf || cc.GUIScriptRef.gunReloadSpeed > 0.5f) {
						if (distPos1Pos2 < 40f || isAutomaticGunSelected) {

							// A shot while falling faster than 200 and lower than y 80 counts as a
							// nice shot and shows three +100 icons, except under test automation.
							if (rb.velocity.y < -200f) {
								if (transform.position.y < 80f) {
									if (cc.automatic_cash_collecting == false &&
										cc.automatic_shooting_gun_for_testing == false) {
										Add_Plus_Cash_Icon (100, new Vector2 (transform.position.x + Random.Range (-0.5f, 0.5f), transform.position.y + Random.Range (-0.5f, 0.5f)));
										Add_Plus_Cash_Icon (100, new Vector2 (transform.position.x + Random.Range (-0.5f, 0.5f), transform.position.y + Random.Range (-0.5f, 0.5f)));
										Add_Plus_Cash_Icon (100, new Vector2 (transform.position.x + Random.Range (-0.5f, 0.5f), transform.position.y + Random.Range (-0.5f, 0.5f)));

										AudioController.control.Play_Pick_Up_Cash ();
										unit_soundsource.PlayOneShot(AudioController.control.nice_shot_sound);

										niceShot++;

										Social_Controller.control.Nice_Shot_Achiv ();

									}
								}
							}
							// Fades the icon for the bullet just used, and raising the counter
							// moves the next shot one icon toward index 0.
							cc.bulletSpritesListRef [cc.bulletSpritesListRef.Count - remainingBulletCounter].GetComponent<Image> ().color = new Color (1f, 1f, 1f, 0.3f);
							remainingBulletCounter++;

							// Guns with a reload speed of 0.5 or less show the full reload circle
							// after each shot.
							if (cc.GUIScriptRef.gunReloadSpeed <= 0.5f) {
								cc.GUIScriptRef.reloadCircle.fillAmount = 100f;
								cc.GUIScriptRef.reloadCircle.gameObject.SetActive (true);
							}


							// Gun 8 plays a boost sound for bulletsInaGun[8] values 3 to 5; guns 6
							// and 13 flash their screen effect and play one of the first two harp
							// clips.
							if (cc.selectedGun == 8) {
								if (cc.bulletsInaGun [8] == 3 || cc.bulletsInaGun [8] == 4 || cc.bulletsInaGun [8] == 5) {
									AudioController.control.Play_Boost_Sound ();
								}
							} else if (cc.selectedGun == 6) {
								cc.GUIScriptRef.gun6_love_flash.gameObject.SetActive (true);
								cc.GUIScriptRef.gun6_love_flash.Play ("gun_6_love_flash_animation", -1, 0f);
								cc.GUIScriptRef.gun6_love_flash.speed = 1f;
								unit_soundsource.pitch = 1f;
								unit_soundsource.PlayOneShot(AudioController.control.harp_sounds[Random.Range(0, 2)]);
							} else if (cc.selectedGun == 13) {
								cc.GUIScriptRef.gun13_gold_flash.gameObject.SetActive (true);
								cc.GUIScriptRef.gun13_gold_flash.Play ("gun_13_gold_flash", -1, 0f);
								cc.GUIScriptRef.gun13_gold_flash.speed = 1f;
								unit_soundsource.pitch = 1f;
								unit_soundsource.PlayOneShot(AudioController.control.harp_sounds[Random.Range(0, 2)]);
							}

							if (shootBloodExplosion.activeSelf == false) {
								shootBloodExplosion.SetActive(true);
							}

							shootBloodExplosion_sr.enabled = true;
							shootBloodExplosion.GetComponent<Animator> ().Play ("bloodExplosion", -1, 0f);
							shootBloodExplosion.GetComponent<Animator>().speed = 1f;
							shootBloodExplosion.transform.rotation = Quaternion.identity;

							// The stored |vy| is added back in the kick, so a fast fall turns into
							// a stronger upward push.
							rememberYVelocity = Mathf.Abs (rb.velocity.y);
							
							if (rb.velocity.y > 0) {
								rb.velocity = new Vector2 (rb.velocity.x, 0f);
								rb.AddForce (new Vector2 (cc.gunForceX + gunForceBenifit, cc.gunForce +  (rememberYVelocity * 4f)), ForceMode2D.Impulse);
							} else {
								rb.velocity = new Vector2 (rb.velocity.x, 0f);
								// While falling, each unit of fall speed adds 4 +
								// gun_amplification_value: vy -50 with gunForce 100 and
								// amplification 1 gives 100 + 250 = 350.
								rb.AddForce (new Vector2 (cc.gunForceX + gunForceBenifit, (cc.gunForce) +  (rememberYVelocity * (4f + cc.gun_amplification_value))), ForceMode2D.Impulse);
							}

							// Holds downward speed at 500 at most.
							if (rb.velocity.y <= -500f) {
								rb.velocity = new Vector2 (rb.velocity.x, -500f);
							}

							Play_Hit_Animation ();

							ChangeRandomHitSprite ();

							Play_Audio_Voice (false);

							BloodParticles ();
							
							// Gun 12 also spawns an explosion and three small rockets behind the
							// camera at the given distances. Naming each one "smallrocket" lets
							// their triggers reach that case.
							if (cc.selectedGun == 12) {
								AudioController.control.Play_Big_Explosion_Sound ();

								expl = (GameObject)Instantiate (explosionFab,
									transform.position,
									Quaternion.identity);
								Destroy (expl, 1f);
								expl.transform.SetParent (Camera.main.transform.parent.parent);

								GameObject sm1 = (GameObject)Instantiate (smallRocketFab, 
									                    new Vector2 (Camera.main.transform.position.x - (cc.cameraDivided + Random.Range (2f, 5f)) - 100f, cc.unit.transform.position.y + Random.Range (0f, 10f)),
									                    Quaternion.identity);

								GameObject sm2 = (GameObject)Instantiate (smallRocketFab, 
									                    new Vector2 (Camera.main.transform.position.x - (cc.cameraDivided + Random.Range (2f, 5f)) - 20000f, cc.unit.transform.position.y + Random.Range (0f, 8f)),
									                    Quaternion.identity);
								GameObject sm3 = (GameObject)Instantiate (smallRocketFab, 
									                    new Vector2 (Camera.main.transform.position.x - (cc.cameraDivided + Random.Range (2f, 5f)) - 3000000f, cc.unit.transform.position.y + Random.Range (0f, 5f)),
									                    Quaternion.identity);

								sm1.name = "smallrocket";
								sm2.name = "smallrocket";
								sm3.name = "smallrocket";

								sm1.transform.SetParent (Camera.main.transform.parent.parent);
								sm2.transform.SetParent (Camera.main.transform.parent.parent);
								sm3.transform.SetParent (Camera.main.transform.parent.parent);
							}

							AudioController.control.Play_Gun_Sound ();

						} else {
							isAutomaticGunAllowedToLoop = false;
						}

						if (cc.goodie4BTNSelected == 3 && cc.critical_bullets_currently_active == true) {
							guns_soundsource.PlayOneShot (AudioController.control.critical_bullet_sound);
						}
					} else {
						AudioController.control.Play_Cant_Shoot_Sound ();
					}
				} else {
					AudioController.control.Play_Empty_Clip_Sound ();
					isAutomaticGunAllowedToLoop = false;
				}

				// Spin restarts only if it has stopped completely and no spear holds the unit.
				if (rb.angularVelocity == 0f && spearArrowRef == null) {
					rb.AddTorque (-800f);
				}
			}
		}
	}

	/// <summary>
	/// Uses the first inactive blood object, moves it to the unit and disables it after one second.
	/// If all three are active, no blood appears.
	/// </summary>
	public void BloodParticles() {
		for (int i = 0; i < blood_particles_pool.Length; i++) {
			if (blood_particles_pool [i].activeSelf == false) {
				blood_particles_pool [i].transform.position = new Vector2 (transform.position.x, transform.position.y);
				blood_particles_pool [i].SetActive (true);
				blood_particles_pool [i].GetComponent<Disabler> ().Disable_Timer (1f);
				return;
			}
		}
	}

	/// <summary>
	/// Lights one, two or three more bullet icons depending on which group selectedGun is in.
	/// remainingBulletCounter is then rebuilt from the faded icons.
	/// </summary>
	public void Reload_Bullets() {
		unit_soundsource.PlayOneShot (AudioController.control.picked_up_bullets_sound);

		Color bullColor;

		if (GameInfoController.control.goodie4BTNSelected == 3) {
			bullColor = new Color (1f, 1f, 1f, 1f);
		} else {
			bullColor = new Color (1f, 1f, 1f, 1f);
		}

		if (cc.selectedGun == 13 || cc.selectedGun == 12 || cc.selectedGun == 11 || cc.selectedGun == 4 ||
			cc.selectedGun == 7 || cc.selectedGun == 6 || cc.selectedGun == 0 || cc.selectedGun == 3) {

			// START ADD ONE BULLET 
			int bul = 0;
			// Counts the full icons, which sit at the front because shots fade icons from the end;
			// the next one is relit.
			for (int i = 0; i < cc.bulletSpritesListRef.Count; i++) {
				if (cc.bulletSpritesListRef [i].GetComponent<Image> ().color == bullColor) {
					bul++;
				}
			}
			if (bul + 1 <= cc.bulletSpritesListRef.Count) {
				cc.bulletSpritesListRef [bul].GetComponent<Image> ().color = bullColor;
			}

			// SETTING THE REMAINING BULLETS COUNTER

			int fadedBulletCount = 0;
			for (int i = 0; i < cc.bulletSpritesListRef.Count; i++) {
				if (cc.bulletSpritesListRef [i].GetComponent<Image> ().color == new Color (1f, 1f, 1f, 0.3f)) {
					fadedBulletCount++;
				}
			}

			// Faded count plus one puts the next shot on the last full icon. With icons [full,
			// faded, faded], one reload gives [full, full, faded], so the counter is 2 and the
			// next shot uses index 3 - 2 = 1.
			remainingBulletCounter = fadedBulletCount + 1;


		} else if (cc.selectedGun == 8 || cc.selectedGun == 10 || cc.selectedGun == 5 || cc.selectedGun == 1 || cc.selectedGun == 2) {

			// START ADD TWO BULLETS
			int bul = 0;
			for (int i = 0; i < cc.bulletSpritesListRef.Count; i++) {
				if (cc.bulletSpritesListRef [i].GetComponent<Image> ().color == bullColor) {
					bul++;
				}
			}


			// Each extra icon is relit only if it exists, so reloading a nearly full gun stops at
			// the end of the list.
			if (bul + 1 <= cc.bulletSpritesListRef.Count) {
				cc.bulletSpritesListRef [bul].GetComponent<Image> ().color = bullColor;
			}
			if (bul + 2 <= cc.bulletSpritesListRef.Count) {
				cc.bulletSpritesListRef [bul + 1].GetComponent<Image> ().color = bullColor;
			}

			// SETTING THE REMAINING BULLETS COUNTER

			int fadedBulletCount = 0;
			for (int i = 0; i < cc.bulletSpritesListRef.Count; i++) {
				if (cc.bulletSpritesListRef [i].GetComponent<Image> ().color == new Color (1f, 1f, 1f, 0.3f)) {
					fadedBulletCount++;
				}
			}

			remainingBulletCounter = fadedBulletCount + 1;


		} else {

			// START ADD THREE BULLETS 
			int whiteBulletCount = 0;
			for (int i = 0; i < cc.bulletSpritesListRef.Count; i++) {
				if (cc.bulletSpritesListRef [i].GetComponent<Image> ().color == bullColor) {
					whiteBulletCount++;
				}
			}
			// Guns outside both lists relight three icons, each checked against the list length.
			if (whiteBulletCount + 1 <= cc.bulletSpritesListRef.Count) {
				cc.bulletSpritesListRef [whiteBulletCount].GetComponent<Image> ().color = bullColor;
			}
			if (whiteBulletCount + 2 <= cc.bulletSpritesListRef.Count) {
				cc.bulletSpritesListRef [whiteBulletCount + 1].GetComponent<Image> ().color = bullColor;
			}
			if (whiteBulletCount + 3 <= cc.bulletSpritesListRef.Count) {
				cc.bulletSpritesListRef [whiteBulletCount + 2].GetComponent<Image> ().color = bullColor;
			}

			// SETTING THE REMAINING BULLETS COUNTER

			int fadedBulletCount = 0;
			for (int i = 0; i < cc.bulletSpritesListRef.Count; i++) {
				if (cc.bulletSpritesListRef [i].GetComponent<Image> ().color == new Color (1f, 1f, 1f, 0.3f)) {
					fadedBulletCount++;
				}
			}

			remainingBulletCounter = fadedBulletCount + 1;

		}
	}
		
	/// <summary>
	/// The small version uses the first inactive ground decal at the unit's x and y 0, and none
	/// appears if all are in use. The big version reuses a single object and moves it each time.
	/// </summary>
	public void ActivateBloodOnGround(bool wantBigOne, bool killed_by_tank) {
		if (!wantBigOne) {
			for (int i = 0; i < cc.GameLevelControllerScriptRef.bloodOnGround.Length; i++) {
				if (cc.GameLevelControllerScriptRef.bloodOnGround [i].activeSelf == false) {
					cc.GameLevelControllerScriptRef.bloodOnGround [i].transform.position = new Vector3 (transform.position.x, 0f, cc.GameLevelControllerScriptRef.bloodOnGround [i].transform.position.z);
					cc.GameLevelControllerScriptRef.bloodOnGround [i].SetActive (true);
					return;
				}
			}
		} else {
			cc.GameLevelControllerScriptRef.bloodOnGroundBIG.transform.position = new Vector3 (transform.position.x, 0f, cc.GameLevelControllerScriptRef.bloodOnGroundBIG.transform.position.z);
			cc.GameLevelControllerScriptRef.bloodOnGroundBIG.SetActive (true);

			if (killed_by_tank) {
				cc.GameLevelControllerScriptRef.tank_trails_on_big_blood.SetActive (true);

			}
		}
	}

	/// <summary>
	/// Ground contact once per frame: below _groundPosFix the unit is set back above the ground and
	/// bounced, with effects limited by a frame counter. A near stop on the ground ends the run or
	/// uses a chest bomb.
	/// </summary>
	void GroundCollision() {
		groundHitTimingLimiter++;

		if (transform.position.y < _groundPosFix && cc.gameOver == false)
        {
			// A small blood decal is placed on every touching frame, not only on counted hits.
			ActivateBloodOnGround (false, false);

			// Effects and the ground event run only when more than two frames have passed since
			// the last counted hit.
			if (groundHitTimingLimiter > 2) {
				unit_soundsource.pitch = Random.Range (0.9f, 1.1f);
				AudioController.control.Play_Hit_Ground_Sound ();

				Play_Audio_Voice (false);

				if (rb.velocity.magnitude > 3f && rocketActivated == false) {
					ChangeRandomHitSprite ();
				}
					
				groundHitTimingLimiter = 0;

				BloodParticles ();
			
				if (Ground_Collided_Handler != null) {
					Ground_Collided_Handler ();
				}

			}

			// x is stored as vx times 4 while y is stored raw, so the default bounce gives 2.4 vx
			// and 2.6 |vy|: vx 20, vy -30 gives (48, 78).
			rememberYVelocity = Mathf.Abs (rb.velocity.y);
			rememberXVelocity = rb.velocity.x * 4f;

			rb.velocity = new Vector2(0f, 0f);

			rb.angularVelocity = 0f;
			// Spin is reset to a fixed clockwise torque on each touch.
			rb.AddTorque (-800f);

			if (cc.gameOver == false) {
				gameObject.transform.position = new Vector3 (transform.position.x, _groundPosFix + 0.1f, transform.position.z);

				if (rememberYVelocity > 5f) {
					float x_multiplier = 0.6f;
					float y_multiplier = 0.65f;
					// A steep, slow landing, with vx of 3.75 or less (stored x of 15 or less) and
					// |vy| above 15, keeps the full stored x.
					if (rememberXVelocity <= 15f && rememberYVelocity > 15f) {
						x_multiplier = 1f;
					}
					rb.AddForce (new Vector2 (rememberXVelocity * x_multiplier, rememberYVelocity * 4f * y_multiplier), ForceMode2D.Impulse);
				} else {
					float x_multiplier_2 = 0.6f;
					float y_multiplier_2 = 0.65f;

					rb.AddForce (new Vector2 (rememberXVelocity * x_multiplier_2, rememberYVelocity * 4f * y_multiplier_2), ForceMode2D.Impulse);

				}
			} else {
				gameObject.transform.position = new Vector3 (transform.position.x, _groundPosFix, transform.position.z);
			}
		}

		if (allowedToCollideGround == true) {
			
			// Below y 0.6 and slower than 0.6, a slow stop is checked every frame. The coroutine
			// starts only while cc.gameOver is false, and it sets that flag at once.
			if (transform.position.y < 0.6f) {

				if(rb.velocity.magnitude < 0.6f) {
					if (which_chest_bomb_selected <= 0) {
						if (cc.gameOver == false) {
							StartCoroutine (GameOverFromGoingTooSlow());
						}
					} else {
						if (dead == false) {
							cc.GameLevelControllerScriptRef.Use_Chest_Bomb();
						}
					}
				}
			}
		}
	}


	/// <summary>
	/// Ends the run for a slow stop. cc.gameOver is set at once so CheckGameOver starts the
	/// game-over flow, and the aim line, circle and fire are cleared.
	/// </summary>
	IEnumerator GameOverFromGoingTooSlow() {
		print ("Game Over!");
		cc.GUIScriptRef.allowedToUseGoodies = false;
		isAutomaticGunAllowedToLoop = false;
		rb.angularDrag = 5f;

		cc.gameOver = true;


		lr.enabled = false;
		clickCircle.SetActive(false);
		transform.position = new Vector3 (transform.position.x, _groundPosFix, transform.position.z);
		fire.gameObject.SetActive (false);

		yield return new WaitForSeconds (0.5f);

		// For a unit that is still alive, after half a second the shield state is played for one
		// frame and the Animator is then stopped, leaving the sprite in that pose.
		if (dead == false) {
			unitSpriteRenderer.transform.localPosition = new Vector3(unitSpriteRenderer.transform.localPosition.x, 0f, unitSpriteRenderer.transform.localPosition.z);
			unitSpriteRenderer.GetComponent<Animator> ().enabled = true;
			GetComponent<Animator> ().Play ("unitShieldAnimation", -1, 0f);

			yield return new WaitForEndOfFrame ();

			GetComponent<Animator>().enabled = false;
		}
	}

	/// <summary>
	/// While the run is over, it turns a live unit upright, eases the camera's left offset back to
	/// 0, and calls GAMEOVERFUNCTION once. While running, it restores _canMove and recovers a unit
	/// that fell through the ground.
	/// </summary>
	private void CheckGameOver() {
		if (cc.gameOver == true) {

			if (dead == false) {
				transform.rotation = Quaternion.Lerp (transform.rotation, Quaternion.identity, Time.deltaTime * (0.5f * cc.delta_time_multiplier));
			}
			Camera.main.transform.parent.parent.transform.GetComponent<CameraFollow> ().moveCameraToTheLeft = Mathf.Lerp (Camera.main.transform.parent.parent.transform.GetComponent<CameraFollow> ().moveCameraToTheLeft, 0f, Time.deltaTime);

			if (!gameOverFunctionsActivated) {
				GAMEOVERFUNCTION (true);
				gameOverFunctionsActivated = true;
			}
		} else {
			if (_canMove == false) {
				_canMove = true;
			}

			// A unit below y -5 is put back at y 0.
			if (transform.position.y < -5f) {
				print ("bug happened, flew through ground, so teleport up");
				transform.position = new Vector2 (transform.position.x, 0f);
			}
		}
	}

	/// <summary>
	/// Hides the aim line and click circle together; several capture and game-over paths call this.
	/// </summary>
	public void turnOffLineAndCircle() {
		lr.enabled = false;
		clickCircle.SetActive(false);
	}

	public void UseRocket(int whichJetPack) {

		if (gameObject.activeSelf && dead == false) {
			// The jetpack routine runs on the level controller, so it keeps running if this object
			// is later deactivated.
			cc.GameLevelControllerScriptRef.StartCoroutine (cc.GameLevelControllerScriptRef.useRocketRoutine (whichJetPack));
		}
	}

	// GOODIES

	public void UseGoodieLightness() {

		if (gameObject.activeSelf && dead == false) {
			// This routine is started on this component, so deactivating the unit stops it.
			StartCoroutine (cc.GameLevelControllerScriptRef.UseGoodieLightnessRoutine ());
		}
	}

	/// <summary>
	/// Sets the unit on fire and adds 120 forward on top of 4 times |vx|, keeping the signed vy. It
	/// does not check dead or the active state.
	/// </summary>
	public void UseGoodieSetOnFire() {
		
		fire.gameObject.SetActive (true);
		cc.GameLevelControllerScriptRef.TurnFireWeakerFunc ();

		rememberXVelocity = Mathf.Abs(rb.velocity.x);
		rememberYVelocity = rb.velocity.y;

		rb.velocity = new Vector2 (0f, 0f);

		rb.AddForce (new Vector2 (rememberXVelocity * 4f + 120f,
			rememberYVelocity * 4f)					
			, ForceMode2D.Impulse);


		cc.number_of_times_got_on_fire++;
		Social_Controller.control.Check_Number_of_Fires_Achiv ();



	}

	/// <summary>
	/// Starts the three-second spawn burst only for an active, living unit.
	/// </summary>
	public void GoodieSpawnSmallBombs(int whichOneClicked) {

		if (gameObject.activeSelf && dead == false) {
			StartCoroutine (GoodieSpawnSmallBombsRoutine(whichOneClicked));
		}
	}

	/// <summary>
	/// The clicked icon turns translucent green while superSpawnerBool is true for 3 seconds, then
	/// faded white. Values other than 1 to 3 only toggle the spawner.
	/// </summary>
	IEnumerator GoodieSpawnSmallBombsRoutine(int whichOneClicked) {
		
		if (whichOneClicked == 1) {
			cc.GUIScriptRef.goodieIcon1.color = new Color (0f, 1f, 0f, 0.3f); 

		}
		if (whichOneClicked == 2) {
			cc.GUIScriptRef.goodieIcon2.color = new Color (0f, 1f, 0f, 0.3f);
		}
		if (whichOneClicked == 3) {
			cc.GUIScriptRef.goodieIcon3.color = new Color (0f, 1f, 0f, 0.3f);
		}
		cc.GameLevelControllerScriptRef.superSpawnerBool = true;
		yield return new WaitForSeconds (3f);
		cc.GameLevelControllerScriptRef.superSpawnerBool = false;
		if (whichOneClicked == 1) {
			cc.GUIScriptRef.goodieIcon1.color = new Color (1f, 1f, 1f, 0.3f); 
		}
		if (whichOneClicked == 2) {
			cc.GUIScriptRef.goodieIcon2.color = new Color (1f, 1f, 1f, 0.3f);
		}
		if (whichOneClicked == 3) {
			cc.GUIScriptRef.goodieIcon3.color = new Color (1f, 1f, 1f, 0.3f);
		}
	}

	/// <summary>
	/// Lights the fire after a delay and raises the fire counter and its achievement check.
	/// </summary>
	IEnumerator delayStartFire(float howLong) {
		yield return new WaitForSeconds (howLong);
		fire.gameObject.SetActive (true);
		cc.GameLevelControllerScriptRef.TurnFireWeakerFunc ();
		cc.number_of_times_got_on_fire++;
		Social_Controller.control.Check_Number_of_Fires_Achiv ();
	}

	/// <summary>
	/// Nuke goodie: a screen flash, a strong up-and-forward bounce, sounds, the nuke animation, the
	/// level controller's nuke, and a red overlay.
	/// </summary>
	public void Use_Nuke_Goodie() {

		GameInfoController.control.list_of_hit_items.Add (51);
		cc.GUIScriptRef.screenflashAnim.gameObject.SetActive (true);
		cc.GUIScriptRef.screenflashAnim.Play ("screenflashAnimation", -1, 0f);
		// The speed is set so low that the flash barely advances from its first frame.
		cc.GUIScriptRef.screenflashAnim.speed = 0.0005f; //the lower this works the slower it does, allow slo mo super effect

		rememberXVelocity = Mathf.Abs (rb.velocity.x);
		rememberYVelocity = Mathf.Abs (rb.velocity.y);

		rb.velocity = new Vector2 (0f, 0f);
			
		// up force stronger the lower down you are
		float nup_multiplier = Mathf.Lerp (1f, 0.1f, transform.position.y * 0.001f);
		// The up multiplier falls from 1 at y 0 to 0.1 at y 1000: at y 400 it is 1 - 0.9 * 0.4 =
		// 0.64.
		float num_up = cc.nuke_up_power * nup_multiplier;

		rb.AddForce (new Vector2 (GameInfoController.control.nuke_fw_power + (rememberXVelocity * 4f),
			num_up + (rememberYVelocity * 4f))					
			, ForceMode2D.Impulse);

		AudioController.control.Play_Big_Explosion_Sound ();

		unit_soundsource.PlayOneShot (AudioController.control.nuke_sound);

		GameInfoController.control.GUIScriptRef.nuke_anim.transform.parent.gameObject.SetActive (true);
		GameInfoController.control.GUIScriptRef.nuke_anim.Play ("nuke_animation", -1, 0f);
		GameInfoController.control.GUIScriptRef.nuke_anim.speed = 1f;

		cc.GameLevelControllerScriptRef.Use_Nuke ();

		// Started by name so that StopCoroutine with the same string can end a running overlay
		// before it restarts.
		StopCoroutine ("Nuke_Change_Overlay");
		StartCoroutine ("Nuke_Change_Overlay");

	}

	/// <summary>
	/// Holds the red overlay for 200 waits of at least 0.01 seconds each, no fewer than one per
	/// frame, with a slow change speed. After 3 more seconds it restores a faster change speed.
	/// </summary>
	IEnumerator Nuke_Change_Overlay() {
		cc.GameLevelControllerScriptRef.oc.speed_of_overlay_change = 0.1f;
		for (int i = 0; i < 200; i++) {
			
			cc.GameLevelControllerScriptRef.oc.overlay.color = new Color(1f, 0.2f, 0.2f, 0.27f);
			yield return new WaitForSeconds (0.01f);
		}

		yield return new WaitForSeconds (3f);

		cc.GameLevelControllerScriptRef.oc.speed_of_overlay_change = 6f;
	}

	/// <summary>
	/// Spawns a floating cash icon. Only 50, 100, 200, 500 and 1000 set how_much; other values keep
	/// the prefab's value.
	/// </summary>
	public void Add_Plus_Cash_Icon(int which_icon_to_show, Vector2 pos) {
		GameObject plus_cash_o = (GameObject)Instantiate (plus_cash_gui, 
			pos,
			Quaternion.identity);

		if (which_icon_to_show == 50) {
			plus_cash_o.GetComponent<plus_cash> ().how_much = 50;
		} else if(which_icon_to_show == 100) {
			plus_cash_o.GetComponent<plus_cash> ().how_much = 100;
		} else if(which_icon_to_show == 200) {
			plus_cash_o.GetComponent<plus_cash> ().how_much = 200;
		} else if(which_icon_to_show == 500) {
			plus_cash_o.GetComponent<plus_cash> ().how_much = 500;
		} else if(which_icon_to_show == 1000) {
			plus_cash_o.GetComponent<plus_cash> ().how_much = 1000;
		}
	}
}
