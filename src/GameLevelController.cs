/*
 * Sets up a level and then keeps spawning things as the unit travels. After a four-frame delay it
 * reads shared state from GameInfoController.control, places the distance-record markers, prepares
 * the unit, cannon, sprites and a pool of cash-bag pickups, loads enemy prefabs and starts two
 * coroutines that restart themselves. One coroutine runs every fixed step: once the unit is more
 * than 25 units from where the last enemy was placed, it activates scenery and may spawn a pickup
 * and an enemy into a free slot of the shared active_enemies list. The other runs once a second to
 * set the air spawn ceiling from speed and height, report achievements and hide blood decals left
 * behind the camera. Enemy prefabs live on the shared controller, are copied into this class's
 * fields, and can be released to free memory.
 */
using System.Collections;
using UnityEngine;
using System.Linq;
using UnityEngine.UI;

public partial class GameLevelController: MonoBehaviour {

	/// <summary>
	/// Keeps the first occurrence of each character in its original order, so "banana" becomes
	/// "ban". A null input throws at ToCharArray.
	/// </summary>
	public static string RemoveDuplicates(string input)
	{
		return new string(input.ToCharArray().Distinct().ToArray());
	}
 
	/// <summary>
	/// Assigned only in Late_Start, after four frames. Almost every method here dereferences it, so
	/// calling them before that point fails.
	/// </summary>
	private GameInfoController cc;
	private int _howToCheckToSpawnEnemyOrNot = 5;
	private int randomizer;
	private int randomizerAir;
	private AudioSource temp_audio_source;

	private bool shield_ended = false;

	public GameObject distanceRecordBox;
	public Text distanceRecordTXT;

	public GameObject distanceRecordBoxDaily;
	public Text distanceRecordTXTDaily;

	public bool lightness_enabled = false;

	public GroundAndSky GroundAndSkyRef;
	public GameObject settingsBTNRef;

	public Camera GUICamera;
	public GUIScript GUIScriptRef;

	private float firecolorupdater_1 = 1;
	private float firecolorupdater_2 = 0.2f;

	public GameObject pools;
	public GameObject clickCircle;

	public GameObject[] bloodOnGround;
	public GameObject bloodOnGroundBIG;

	public GameObject[] blood_particles_pool;
	public GameObject tank_trails_on_big_blood;

	/// <summary>
	/// Limits Null_All_Enemies to one run per instance of this component.
	/// </summary>
	private bool has_done_null_enemoes_1_in_this_session = false;


	/// <summary>
	/// Hides the HUD groups only when cc.clicked_hide_gui is set. The settings button is made
	/// almost transparent rather than deactivated, and the click circle and the unit's line
	/// renderer are turned fully clear.
	/// </summary>
	public void Check_If_Need_To_Hide_GUI_For_Recording(){

		if (cc.clicked_hide_gui) {

			GUIScriptRef.goodieIcon1.transform.parent.parent.gameObject.SetActive (false);

			GUIScriptRef.distance_panel.gameObject.SetActive (false);

			GUIScriptRef.gunImage.transform.parent.parent.gameObject.SetActive (false);

			GUIScriptRef.settingsScript.settings_btn_img.color = new Color (0f, 0f, 0f, 0.01f);
			clickCircle.GetComponent<SpriteRenderer> ().color = Color.clear;
		
			// Swaps in the diffuse material before clearing the colors, so the line drawn by the
			// renderer also goes invisible.
			cc.unitScriptRef.lr.material = cc.diffuse;
			cc.unitScriptRef.lr.SetColors (Color.clear, Color.clear);

		}
	}

	private bool automatic_aiming_for_jetpack_enabled = true;

	/// <summary>
	/// Start only launches the coroutine. All setup waits in Late_Start so it reads the shared
	/// controller a few frames later.
	/// </summary>
	void Start () {
		StartCoroutine (Late_Start ());
	}
	/// <summary>
	/// Runs the setup steps in a fixed order: time scale, the slow update loop, record markers,
	/// enemy slots, unit and cannon, sprites, the pickup pool, prefab loading, memory cleanup, then
	/// spawning, and after one more second sign-in and GUI hiding.
	/// </summary>
	public IEnumerator Late_Start(){
		yield return new WaitForEndOfFrame ();
		yield return new WaitForEndOfFrame ();
		yield return new WaitForEndOfFrame ();
		yield return new WaitForEndOfFrame ();


		cc = GameInfoController.control;
		Time.timeScale = cc.gameTimeScale;
		Time.fixedDeltaTime = cc.gameFixedDeltaTime;

		StartCoroutine (Very_Slow_Update ());

		// World x is distance minus distanceOffsetter90000, the same sum the achievement checks
		// read back. For example, a record of 1200 with an offset of 1000 puts the marker at x
		// 200.
		distanceRecordBox.transform.position = new Vector3 (cc.distanceRecord - cc.distanceOffsetter90000, 0.6f,distanceRecordBox.transform.position.z);
		distanceRecordTXT.text = cc.distanceRecord.ToString ("n0") + "m";

		// The daily marker is shown only when it lands at a positive x and differs from the
		// overall record. Otherwise it is parked at x -50, behind the start.
		if (cc.distanceRecord_daily - cc.distanceOffsetter90000 > 0 && (cc.distanceRecord_daily != cc.distanceRecord)) {

			distanceRecordBoxDaily.transform.position = new Vector3 (cc.distanceRecord_daily - cc.distanceOffsetter90000, 0.6f, distanceRecordBoxDaily.transform.position.z);
		} else {
		
			distanceRecordBoxDaily.transform.position = new Vector3 (-50f, 0.6f, distanceRecordBoxDaily.transform.position.z);
		}

		distanceRecordTXTDaily.text = cc.distanceRecord_daily.ToString ("n0") + "m";

		prevPos = Vector2.zero;

		// Null entries are the free enemy slots read by Spawn_Unit_For and
		// Add_Obj_To_Active_Enemies. An empty list gets 4 slots, while a list of 2 grows to 6.
		if (cc.active_enemies.Count < 3) {
			cc.active_enemies.Add (null);
			cc.active_enemies.Add (null);
			cc.active_enemies.Add (null);
			cc.active_enemies.Add (null);
		}
			
		Set_Unit ();
		Set_Cannon ();

		//SETTING LEVEL SPRITES
		LevelSpritesSetter();


		// The pickup pool must exist before Spawn_Things_Updater starts below, because
		// Spawn_Pickup iterates enemy_7 without a null check.
		CreateCashBagPool ();
		StartCoroutine (Init_Load_Stuff ());

		// Frees assets that are no longer referenced and forces a collection once the loads above
		// are done.
		Resources.UnloadUnusedAssets ();
		System.GC.Collect ();
		System.GC.WaitForPendingFinalizers ();


		oc.enabled = true;


		cc.list_of_hit_items.Clear ();


		//SET NUKE SPRITE IF NUKES ARE OWNED

		if (cc.number_of_nukes_owned > 0) {

			cc.GUIScriptRef.nuke_anim.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite> ("sprites/bgitems/nuke_bg");
		}


		cc.gameOverScriptRef.cash_booster_ended_window.SetActive(false);
		cc.GUIScriptRef.buy_more_shells_window.SetActive (false);
	

		//DO LOWER TIMES IF THE CANNON IS NOT OWNED
		if (cc.boughtCannon [1] == false) {
		
			// Each time is truncated to an int before being halved, so 7.9 becomes 7 and then 3.5.
			cc.booster_1_lightness_active_time = (int)cc.booster_1_lightness_active_time * 0.5f;
			cc.booster_3_shield_active_time = (int)cc.booster_3_shield_active_time * 0.5f;
			cc.booster_4_active_time = (int)cc.booster_4_active_time * 0.5f;
		}

		// With the testing flag set, gameOver is not reset and the spawn loop never starts.
		if (cc.disable_all_enemies_spawn_for_testing == false) {
			cc.gameOver = false;
			StartCoroutine (Spawn_Things_Updater ());
		}


		///SIGN IN HERE
		yield return new WaitForSeconds (1f);
		// Runs only after the one-second wait above.
		if (cc.Auto_Sign_In == true) {
			Social_Controller.control.Sign_In ();
		}


		// Called last so it acts on the GUI objects the steps above have already configured.
		Check_If_Need_To_Hide_GUI_For_Recording ();
	}
	/// <summary>
	/// Creates an explosion at the camera and destroys it after 0.01 seconds. It then briefly
	/// activates objects: the unit, for cannons other than 2, 4 and 6, and the game over window
	/// with its script, each for one frame. Finally it calls Load_Enemies.
	/// </summary>
	private IEnumerator Init_Load_Stuff(){
		yield return new WaitForSeconds (0.1f);		
		yield return new WaitForSeconds(0.1f);

		GameObject explosion = Instantiate (cc.unitScriptRef.explosionFab, Camera.main.transform.position, Quaternion.identity) as GameObject;
		Destroy (explosion, 0.01f);

		if (cc.cannonSelected != 2 && cc.cannonSelected != 4 && cc.cannonSelected != 6) {

			yield return new WaitForEndOfFrame();
			// Ground collision is turned off for the frame the unit is active and turned back on
			// only after the unit is deactivated again.
			cc.unitScriptRef.allowedToCollideGround = false;
			cc.unit.SetActive (true);

			yield return new WaitForEndOfFrame();
			cc.unit.SetActive (false);

			cc.unitScriptRef.allowedToCollideGround = true;
		}

		cc.GUIScriptRef.gameOverWindow.SetActive(true);
		cc.GUIScriptRef.gameOverWindow.GetComponent<GameOverWindowScript> ().enabled = true;

		yield return new WaitForEndOfFrame();

		cc.GUIScriptRef.gameOverWindow.SetActive(false);
		cc.GUIScriptRef.gameOverWindow.GetComponent<GameOverWindowScript> ().enabled = false;
			
		yield return new WaitForEndOfFrame();
		Load_Enemies ();

		yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
	}
	public bool chainSawSpawned = false;
	public bool extraCannonSpawned = false;
	public bool realUfoSpawned = false;
	public bool spikeWallSpawned = false;
	public bool headSquashSpawned = false;
	public bool spikesOnGroundSpawned = false;
	public bool griffinSpawned = false;
	public bool aeroplaneSpawned = false;
	public bool carSpawned = false;
	public bool whaleSpawned = false;
	public bool koguSpawned = false;
	public bool tankSpawned = false;
	public bool big_meteorite_spawned = false;
	public bool red_baron_spawned = false;

	/// <summary>
	/// Waits one fixed update, does its work, then starts a new copy of itself. Once cc.gameOver is
	/// true the chain stops and only a new StartCoroutine revives it.
	/// </summary>
	private IEnumerator Spawn_Things_Updater(){
		yield return new WaitForFixedUpdate();

		if (cc.gameOver == false) {
			
			// prevPos is converted to a Vector3 with z of 0. It moves only when Spawn_Unit_For
			// finds a free slot, so while every slot is full the bush and pickup spawns are tried
			// on every fixed step.
			float dist = Vector3.Distance (cc.unit.transform.position, prevPos);
			if (dist > 25f) {
					
				Spawn_Bushes ();

				if (cc.unitScriptRef.allowedToControl == true && cc.allowed_to_spawn_enemies == true) {
						
					Spawn_Pickup ();
					Spawn_Unit_For ();
						
				}
					
			}

			StartCoroutine (Spawn_Things_Updater ());
		}
	}
	public Vector2 prevPos;
	public bool superSpawnerBool;
	/// <summary>
	/// Spawns at most one unit per call, and only if some slot is null. It records the unit's
	/// position as the new reference point for the 25-unit distance check.
	/// </summary>
	private void Spawn_Unit_For(){
		
		for (int a = 0; a < cc.active_enemies.Count; a++) {
			if (cc.active_enemies [a] == null) {
				SpawnUnit ();
				prevPos = cc.unit.transform.position;
				return;
			}
		}
	}
	private void Spawn_Bushes(){
		// Places scenery at the camera's x plus cc.cameraDivided, at ground height 0.
		GroundAndSkyRef.ActivateTreeOrBush (new Vector2 (Camera.main.transform.position.x + cc.cameraDivided, 0));
	}
	/// <summary>
	/// Repeats once a second for the whole life of the component. When the unit is gone or the game
	/// is over it skips its work but still reschedules itself.
	/// </summary>
	private IEnumerator Very_Slow_Update(){
		
		if (cc.unit != null && cc.gameOver == false) {

			// Speed times the multiplier, truncated and then capped. For example, speed 50 with
			// multiplier 2 and limiter 80 gives 100, which is capped to 80.
			cc.spawnMaxAir = (int)(cc.unitScriptRef.rb.velocity.magnitude * cc.air_emptyness_multiplier);
			if (cc.spawnMaxAir > cc.air_emptyness_limiter) {
				cc.spawnMaxAir = cc.air_emptyness_limiter;
			}

			// The height factors are applied after the cap, so the result can exceed the limiter.
			// At y 900 the 80 above becomes 160. Heights from 400 to 800 get ×3, more than the ×2
			// for 800 to 1500.
			if (cc.unit.transform.position.y > 1500f) {
				cc.spawnMaxAir = cc.spawnMaxAir * 4;
			} else {
				if (cc.unit.transform.position.y > 800) {
					cc.spawnMaxAir = cc.spawnMaxAir * 2;
				} else {
				
					if (cc.unit.transform.position.y > 400) {
						cc.spawnMaxAir = cc.spawnMaxAir * 3;
					}
				}
			}

			//PLAYSERVICES
			if (cc.Logged_In == true) {
				
				//DONT CHECK HEIGHT ACHIEVEMENT IF ALREADY GOT IT
				if (cc.reached_space_achiv == false) {
					// Only the highest height tier reached is reported each second, and these
					// checks are skipped entirely once reached_space_achiv is set.
					if (cc.unit.transform.position.y >= 1200f) {
						Social_Controller.control.Height_Space_Rocket_Achiv ();	
					} else {
						if (cc.unit.transform.position.y >= 500f) {
							Social_Controller.control.Height_Jet_Achiv ();	
						} else {
							if (cc.unit.transform.position.y >= 150f) {
								Social_Controller.control.Height_Helicopter_Achiv ();	
							}
						}
					}
				}
				//DISTANCE ABOUT 1000KM!!
				if (cc.unit.transform.position.x + cc.distanceOffsetter90000 >= 1000000f) {
					// The distance is world x plus the offset, and only the highest tier reached
					// is reported. Only the 5 km tier checks its own flag first.
					Social_Controller.control.Distance_1000km_Achiv ();
				} else {
					if (cc.unit.transform.position.x + cc.distanceOffsetter90000 >= 500000f) {
						Social_Controller.control.Distance_500km_Achiv ();
					} else {
						if (cc.unit.transform.position.x + cc.distanceOffsetter90000 >= 100000f) {
							Social_Controller.control.Distance_100km_Achiv ();
						} else {
						
							if (cc.unit.transform.position.x + cc.distanceOffsetter90000 >= 50000f) {
								Social_Controller.control.Distance_50km_Achiv ();
							} else {
							
								if (cc.unit.transform.position.x + cc.distanceOffsetter90000 >= 20000f) {
									Social_Controller.control.Distance_20km_Achiv ();
								} else {

									if (cc.unit.transform.position.x + cc.distanceOffsetter90000 >= 10000f) {
										Social_Controller.control.Distance_10km_Achiv ();
									} else {
										if (cc.unit.transform.position.x + cc.distanceOffsetter90000 >= 5000f) {
											
											if (cc.Got_Distance_5km_Achiv == false) {
												Social_Controller.control.Distance_5km_Achiv ();
											}
										}
									}
								}
							}
						}
					}
				}
			}

			//REMOVE BLOOD TRAILS ON GROUND
			for (int a = 0; a < bloodOnGround.Length; a++) {

				// Decals more than 15 units left of the main camera are deactivated, and the big
				// one at 20 units.
				if (bloodOnGround [a].transform.position.x < cc.cameramain.transform.position.x - 15f) {
					bloodOnGround [a].SetActive (false);
				}
			}

			//BIG BLOOD
			if (bloodOnGroundBIG.transform.position.x < cc.cameramain.transform.position.x - 20f) {
				bloodOnGroundBIG.SetActive (false);
			}
		}

		yield return new WaitForSeconds(1f);

		StartCoroutine (Very_Slow_Update ());
	}
	/// <summary>
	/// Acts only when the low-memory flag is set, and at most once per instance. Clearing
	/// cc.enemy_1 makes the next Load_Enemies call reload every prefab.
	/// </summary>
	public void Null_All_Enemies(){
		if (cc.if_low_memory_unload_enemies_on_gameover == true) { 
			if (has_done_null_enemoes_1_in_this_session == false) {
				cc.enemy_1 = null;
				cc.enemy_2 = null;
				cc.enemy_4 = null;
				cc.enemy_6 = null;
				cc.enemy_8 = null;
				cc.enemy_9 = null;
				cc.enemy_10 = null;
				cc.enemy_11 = null;
				cc.enemy_13 = null;
				cc.enemy_14 = null;
				cc.enemy_15 = null;
				cc.enemy_16 = null;
				cc.enemy_17 = null;
				cc.enemy_18 = null;
				cc.enemy_19 = null;
				cc.enemy_20 = null;
				cc.enemy_21 = null;
				cc.enemy_22 = null;
				cc.enemy_23 = null;
				cc.enemy_24 = null;
				cc.enemy_25 = null;
				cc.enemy_26 = null;
				cc.enemy_27 = null;
				cc.enemy_28 = null;
				cc.enemy_29 = null;
				cc.enemy_32 = null;
				cc.enemy_33 = null;
				cc.enemy_34 = null;


				enemy_1 = null;
				enemy_2 = null;
				enemy_4 = null;
				enemy_6 = null;
				enemy_8 = null;
				enemy_9 = null;
				enemy_10 = null;
				enemy_11 = null;
				enemy_13 = null;
				enemy_14 = null;
				enemy_15 = null;
				enemy_16 = null;
				enemy_17 = null;
				enemy_18 = null;
				enemy_19 = null;
				enemy_20 = null;
				enemy_21 = null;
				enemy_22 = null;
				enemy_23 = null;
				enemy_24 = null;
				enemy_25 = null;
				enemy_26 = null;
				enemy_27 = null;
				enemy_28 = null;
				enemy_29 = null;
				enemy_32 = null;
				enemy_33 = null;
				enemy_34 = null;


				//NEED TO KNOW EXPLOSION IS NOT CONNECTED TO ANY ENEMIE
				cc.unitScriptRef.explosionFab = null;


				// The unload runs one frame later, after the references above have been cleared.
				Delay_Clear_Grabage ();
				has_done_null_enemoes_1_in_this_session = true;

			}
		}
	}
	public void Delay_Clear_Grabage(){
		StartCoroutine (Delay_Clear_Grabage_ROUTINE ());
	}
	private IEnumerator Delay_Clear_Grabage_ROUTINE(){
		yield return new WaitForEndOfFrame();
		Resources.UnloadUnusedAssets ();
		System.GC.Collect ();
		System.GC.WaitForPendingFinalizers ();
	}
	/// <summary>
	/// cc.enemy_1 stands for the whole set: if it is non-null nothing is loaded, and the shared
	/// references are copied into this class's fields as they are. Slot 11 is loaded from the
	/// cannons folder.
	/// </summary>
	public void Load_Enemies(){
		if (cc.enemy_1 == null) {

			cc.enemy_1 = Resources.Load<GameObject> ("enemies/enemy_1/enemy_1");
			cc.enemy_2 = Resources.Load<GameObject> ("enemies/enemy_2/enemy_2");
			cc.enemy_4 = Resources.Load<GameObject> ("enemies/enemy_4/enemy_4");
			cc.enemy_6 = Resources.Load<GameObject> ("enemies/enemy_6/enemy_6");
			cc.enemy_8 = Resources.Load<GameObject> ("enemies/enemy_8/enemy_8");
			cc.enemy_9 = Resources.Load<GameObject> ("enemies/enemy_9/enemy_9");
			cc.enemy_10 = Resources.Load<GameObject> ("enemies/enemy_10/enemy_10");
			cc.enemy_11 = Resources.Load<GameObject> ("cannons/cannon_1/cannon_1fab");
			cc.enemy_13 = Resources.Load<GameObject> ("enemies/enemy_13/enemy_13");
			cc.enemy_14 = Resources.Load<GameObject> ("enemies/enemy_14/enemy_14");
			cc.enemy_15 = Resources.Load<GameObject> ("enemies/enemy_15/enemy_15");
			cc.enemy_16 = Resources.Load<GameObject> ("enemies/enemy_16/enemy_16");
			cc.enemy_17 = Resources.Load<GameObject> ("enemies/enemy_17/enemy_17");
			cc.enemy_18 = Resources.Load<GameObject> ("enemies/enemy_18/enemy_18");
			cc.enemy_19 = Resources.Load<GameObject> ("enemies/enemy_19/enemy_19");
			cc.enemy_20 = Resources.Load<GameObject> ("enemies/enemy_20/enemy_20");
			cc.enemy_21 = Resources.Load<GameObject> ("enemies/enemy_21/enemy_21");
			cc.enemy_22 = Resources.Load<GameObject> ("enemies/enemy_22/enemy_22");
			cc.enemy_23 = Resources.Load<GameObject> ("enemies/enemy_23/enemy_23");
			cc.enemy_24 = Resources.Load<GameObject> ("enemies/enemy_24/enemy_24");
			cc.enemy_25 = Resources.Load<GameObject> ("enemies/enemy_25/enemy_25");
			cc.enemy_26 = Resources.Load<GameObject> ("enemies/enemy_26/enemy_26");
			cc.enemy_27 = Resources.Load<GameObject> ("enemies/enemy_27/enemy_27");
			cc.enemy_28 = Resources.Load<GameObject> ("enemies/enemy_28/enemy_28");
			cc.enemy_29 = Resources.Load<GameObject> ("enemies/enemy_29/enemy_29");
			cc.enemy_32 = Resources.Load<GameObject> ("enemies/enemy_32/enemy_32");
			cc.enemy_33 = Resources.Load<GameObject> ("enemies/enemy_33/enemy_33");
			cc.enemy_34 = Resources.Load<GameObject> ("enemies/enemy_34/enemy_34");
		}

		enemy_1 = cc.enemy_1;
		enemy_2 = cc.enemy_2;
		enemy_4 = cc.enemy_4;
		enemy_6 = cc.enemy_6;
		enemy_8 = cc.enemy_8;
		enemy_9 = cc.enemy_9;
		enemy_10 = cc.enemy_10;
		enemy_11 = cc.enemy_11;
		enemy_13 = cc.enemy_13;
		enemy_14 = cc.enemy_14;
		enemy_15 = cc.enemy_15;
		enemy_16 = cc.enemy_16;
		enemy_17 = cc.enemy_17;
		enemy_18 = cc.enemy_18;
		enemy_19 = cc.enemy_19;
		enemy_20 = cc.enemy_20;
		enemy_21 = cc.enemy_21;
		enemy_22 = cc.enemy_22;
		enemy_23 = cc.enemy_23;
		enemy_24 = cc.enemy_24;
		enemy_25 = cc.enemy_25;
		enemy_26 = cc.enemy_26;
		enemy_27 = cc.enemy_27;
		enemy_28 = cc.enemy_28;
		enemy_29 = cc.enemy_29;
		enemy_32 = cc.enemy_32;
		enemy_33 = cc.enemy_33;
		enemy_34 = cc.enemy_34;
	}

	/// <summary>
	/// Instantiates four cash bags at (-200, 0) under cc.pools and renames each to "enemy_7". The
	/// pool size is fixed, so at most four pickups can be active at once.
	/// </summary>
	private void CreateCashBagPool(){
		GameObject cashBagPrefab = Resources.Load<GameObject> ("enemies/enemy_7/enemy_7");
		int pool_length = 4;
		enemy_7 = new GameObject[pool_length];

		for (int i = 0; i < pool_length; i++) {
			enemy_7 [i] = Instantiate(cashBagPrefab, new Vector2(-200,0), Quaternion.identity);
			enemy_7 [i].transform.SetParent (cc.pools.transform);
			enemy_7 [i].name = "enemy_7";
		}
	}

	public GameObject[] enemy_7;

	public GameObject enemy_1;
	public GameObject enemy_2;
	public GameObject enemy_4;
	public GameObject enemy_6;
	public GameObject enemy_8;
	public GameObject enemy_9;
	public GameObject enemy_10;
	public GameObject enemy_11;
	public GameObject enemy_12;
	public GameObject enemy_13;
	public GameObject enemy_14;
	public GameObject enemy_15;
	public GameObject enemy_16;
	public GameObject enemy_17;
	public GameObject enemy_18;
	public GameObject enemy_19;
	public GameObject enemy_20;
	public GameObject enemy_21;
	public GameObject enemy_22;
	public GameObject enemy_23;
	public GameObject enemy_24;
	public GameObject enemy_25;
	public GameObject enemy_26;
	public GameObject enemy_27;
	public GameObject enemy_28;
	public GameObject enemy_29;
	public GameObject enemy_30;
	public GameObject enemy_32;
	public GameObject enemy_33;
	public GameObject enemy_34;

	public GameObject cannonObj;
	public GameObject boost_popup;

	public GUIScript guiRef;


	//HANDLING AUTO-FIRE
	public void Shot_Cannon_At_100_Percent_So_Give_Reward(){

		// Turns on the unit's fire and calls TurnFireWeakerFunc through the shared controller's
		// reference. The fire counter and its achievement check are updated only when logged in.
		AudioController.control.Play_Boost_Sound ();
		cc.unitScriptRef.fire.gameObject.SetActive (true);
		cc.GameLevelControllerRef.GetComponent<GameLevelController> ().TurnFireWeakerFunc ();

		if (cc.Logged_In == true) {
					
			cc.number_of_times_got_on_fire++;
			Social_Controller.control.Check_Number_of_Fires_Achiv ();
		}
	}
		
	/// <summary>
	/// Fills the first null slot. If every slot is taken, obj is not recorded anywhere.
	/// </summary>
	private void Add_Obj_To_Active_Enemies(GameObject obj){
	
		for (int a = 0; a < cc.active_enemies.Count; a++) {
			if (cc.active_enemies [a] == null) {
				cc.active_enemies [a] = obj;
				return;
			}
		}
	}

	private void Spawn_Pickup(){
		// how_often_pickups_appear is a percentage of spawnMaxAir. With spawnMaxAir 80 and a value
		// of 50, randomizerAir must be at least spawnMinAir and below 40.
		if (randomizerAir >= cc.spawnMinAir && randomizerAir < cc.spawnMaxAir * (cc.how_often_pickups_appear * 0.01f)) {
			for (int b = 0; b < enemy_7.Length; b++) {
				if (enemy_7[b].activeSelf == false) {

					// Places the pickup 23 units ahead along the unit's travel direction. A zero
					// velocity normalizes to zero, which puts it on the unit.
					Vector2 moveDir = cc.unitScriptRef.rb.velocity.normalized;
					enemy_7 [b].transform.position = new Vector2 (cc.unit.transform.position.x + moveDir.x * 23f, cc.unit.transform.position.y + moveDir.y * 23f);

					//spawn goodies always outside the camera, behind the main cannon 0 always 0
					if (enemy_7 [b].transform.position.x > Camera.main.transform.position.x + cc.cameraDivided) {

						// Past the camera edge the pickup is jittered by up to 14 units
						// vertically, otherwise by up to 14 units horizontally.
						enemy_7 [b].transform.position = new Vector2 (enemy_7 [b].transform.position.x, enemy_7 [b].transform.position.y + Random.Range (-14f, 14f));

					} else {
						//if trajectory is too horizontal spawn them not in middle-left of the cam
						enemy_7 [b].transform.position = new Vector2 (enemy_7 [b].transform.position.x + Random.Range (-14f, 14f), enemy_7 [b].transform.position.y);
					}

					// Below y 4 it is lifted to 4 and nudged forward. If it is still left of the
					// camera edge, it is moved to 2 units past that edge.
					if (enemy_7 [b].transform.position.y < 4) {
					
						enemy_7 [b].transform.position = new Vector2 (enemy_7 [b].transform.position.x+  Random.Range (0f, 14f), 4);

						if (enemy_7 [b].transform.position.x < Camera.main.transform.position.x + cc.cameraDivided) {
							
							enemy_7 [b].transform.position = new Vector2 (Camera.main.transform.position.x + (cc.cameraDivided + 2), 4);
						}
					}

					// Restarts the bob animation from time 0 at normal speed, and re-enables the
					// collider before the object is shown.
					enemy_7 [b].GetComponent<Animator> ().Play ("updowncashbagAnimation", -1, 0);
					enemy_7 [b].GetComponent<Animator> ().speed = 1;

					enemy_7 [b].GetComponent<Enemy_7Script> ().col.enabled = true;
					enemy_7 [b].GetComponent<Enemy_7Script> ().col.gameObject.SetActive (true);
					enemy_7 [b].GetComponent<Enemy_7Script> ().CheckSound ();
					//change item when spawned
					enemy_7 [b].GetComponent<Enemy_7Script> ().randomizeItem ();

					enemy_7 [b].SetActive (true);


					// Activates only one pickup per call. If all four are active, nothing spawns.
					return;
				}
			}
		}
	}

	//TUTORIAL PART 2
	private Vector2 remember_vel_for_move_tutorial;
	public GameObject tapobj;
	public GameObject simple_window_with_text;
	public GameObject tut_window;
	public float remember_shield_scale;
	/// <summary>
	/// Enabled in Late_Start without a null check, so it must be assigned before that runs.
	/// </summary>
	public Overlay_Controller oc;

}
