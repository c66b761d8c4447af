/*
 * Holds the game's state and tuning values in one MonoBehaviour that persists across scene loads.
 * It covers player money, run statistics, purchase and tutorial flags, spawn chances and bounce
 * strengths for each enemy, and the stats of every shop item. Awake makes the first instance the
 * shared static control, loads saved data, picks a language, sets the frame rate and quality, and
 * starts FindJsonFile, which reads a JSON file from the streaming assets folder and passes it to
 * LoadJsonValues. When a game scene starts, StartOnGame clears the run's hit list and looks up
 * scene objects by name. A few frames later it enables the level and GUI scripts, and FixedUpdate
 * keeps cameraDivided in step with the main camera.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using LitJson;
using System.IO;
using ArabicSupport;
using System.Linq;

public partial class GameInfoController : MonoBehaviour
{

    //DEVELOPER BUTTONS
    public bool always_show_various_windows_for_translation_testing = true;//SET FALSE BEFORE SUBMITTING DEVELOPMENT BUILDS
    public int remember_current_date = -1;//REMEMBERS THE DATE, SO IT ONLY WRITES TO DEBUG ONCE A DAY

    //PLAYER INFORMATION
    [HideInInspector]
    public int playerGold;
    [HideInInspector]
    public int playerShells;
    [HideInInspector]
    public int number_of_nukes_owned = 0;
    [HideInInspector]
    public Notifications notifications_script_ref;

    //UNIT
    [HideInInspector]
    public GameObject unit;
    [HideInInspector]
    public UnitScript unitScriptRef;
    [HideInInspector]
    public GameObject cannonRef;

    //REFERENCES FOR OTHER GAMEOBJECTS
    public GameObject settings_button_ref;
    [HideInInspector]
    public GroundAndSky GroundAndSkyRef;
    [HideInInspector]
    public GameObject GameLevelControllerRef;
    [HideInInspector]
    public GameLevelController GameLevelControllerScriptRef;
    [HideInInspector]
    public GUIScript GUIScriptRef;
    [HideInInspector]
    public Camera GUICamera;
    [HideInInspector]
    public Camera cameramain;
    [HideInInspector]
    public GameOverWindowScript gameOverScriptRef;
    [HideInInspector]
    public CameraFollow cameraFollowRef;
    [HideInInspector]
    public GameObject pools;
    [HideInInspector]
    public Shop shop_script_ref;

    //IF YOU HAVE ANY MEMORY TROUBLES AFTER THE GAME CRASHES, THEN SET TO TRUE
    public bool if_low_memory_unload_enemies_on_gameover;

    [HideInInspector]
    public Font special_arabic_font;
    [HideInInspector]
    public Font latin_font;
    [HideInInspector]
    public Font thai_font;
    [HideInInspector]
    public Font chinese_font;

    [HideInInspector]
    public List<GameObject> active_enemies;

    [HideInInspector]
    public AudioSource musicSoundSource;

    //ONLY TWO MATERIALS FOR ENEMIES, TO CONSERVE THE MEMORY
    [HideInInspector]
    public Material diffuse;
    [HideInInspector]
    public Material grey;
    [HideInInspector]
    public Material tint;

    public string game_version;

    [HideInInspector]
    public bool gameOver = false;
    [HideInInspector]
    public bool isPaused;
    [HideInInspector]
    public bool need_to_show_message_before_game_over;
    public int how_many_times_has_asked_to_review_game;
    public int gameover_watch_ad_for_shells_timeout;

    //USED TO ADJUST THE UNIT ON DIFFERENT RESOLUTIONS
    public float cameraDivided;

    [HideInInspector]
    public bool AuthorisedJson = false;

    //USED FOR DEBUGGING
    public int skipLevelAt;

    /// <summary>
    /// 0.0184 equals 0.92 times 0.02, which is Unity's default fixed timestep, so these two values
    /// share the same 0.92 ratio only as long as both are changed together.
    /// </summary>
    public float gameTimeScale = 0.92f;
    public float gameFixedDeltaTime = 0.0184f;
    public float delta_time_multiplier = 6f;//DELTA TIME DEPENDS ON FPS, THAT'S WHY IN FIXED UPDATES, DELTA TIME STABILISES, AND EVERYWHERE ELSE IN UPDATE IS MULTIPLIED

    //PLAYER STATISTICS
    public float distanceRecord;//DISTANCE
    public float distanceRecord_daily;//DISTANCE
    /// <summary>
    /// StartOnGame resets this to 0 at the start of every run, next to skipLevelAt = 90000.
    /// </summary>
    public float distanceOffsetter90000 = 0;// HELPS SKIP SECOND LEVEL, USED FOR DEBUGGING ONLY NOT IN GAME
    /// <summary>
    /// The Inspector value is not used at startup, because Awake overwrites this with 1200 on every
    /// call.
    /// </summary>
    public float space_appear_at;
    public List<int> list_of_hit_items;
    public int cashBagsCollected;
    public int timealive;
    public List<int> cash_made_on_every_run;
    public int average_cash_all_runs;
    public List<int> time_took_on_every_run;//IN SECONDS
    public int average_time_took_all_runs;//IN SECONDS
    public int total_grinding_time;//IN SECONDS
    public List<int> shells_made_on_every_run;
    public int average_shells_all_runs;

    //DEVELOPER BUTTONS
    public bool allowed_to_show_debug = false; //SET FALSE BEFORE SUBMITTING DEVELOPMENT BUILDS


    //STUFF FOR THE FACEBOOK
    public bool Logged_In;
    public bool music_activated = true;

    //RANDOM FACEBOOK NAMES FOR DEBUGGING IN THE GAME EDITOR
    public string[] random_screen_names;
    public bool Auto_Sign_In = true;
    public bool need_to_initialise;



    //PLAYER STATISTICS CHANGE PER RUN ON CASH_BOOSTER POWER. E.G. CANNON_BOOSTER_WHICH_ONE
    //WAITTING TO ACTIVATE IS DIFFERENT THAN IT'S ACTIVATED
    public bool bought_cashbooster_waiting_to_start_counter;
    public float bought_cashbooster_which_one_time;
    public float bought_cashbooster_which_one_percentage;
    public bool cash_booster_has_been_activated;
    public float cash_booster_remaining_time;
    public int total_cash_booster_profit;
    public bool booster_finished_on_this_level_but_still_need_to_reward;
    public int num_specialoffer_has_been_showed_in_this_game;


    public int number_of_times_hit_goomba;
    public int number_of_times_hit_small_bird;
    public int number_of_times_hit_bombs;
    public int number_of_times_got_on_fire;
    public int number_of_times_hit_ground_spikes;
    public bool reached_space_achiv;

    //HOW MANY CHARACTERS, ALSO SLINGSHOT, DID BUY
    public int number_of_extra_unlocked_chars;

    public bool Got_Distance_5km_Achiv;
    public int how_many_times_has_used_nukes_in_current_launch;

    //PLAYER JUST SHOWED THE MESSAGE AND DOESN;T NEED TO BE SHOWED ANYMORE LET HIM BE ABLE TO USE THE FUNCTIONALITY
    public bool has_said_to_get_your_free_cash_booster;
    public bool shop_explained_goodies_player_clicked_ok;
    public bool char_shop_explained_player_clicked_ok;
    public bool bow_arrow_explained_player_clicked_ok;
    public bool youve_collected_100_shells_explained;

    public bool first_shoot_explained;

    //WHEN THE PLAYER TAPS SOMEWHERE NOT FOR THE FIRST SHOOT BUT, A LITTLE LATER
    public GameObject tap_for_shoot_tutorial;
    public Vector2 remember_velocity_before_first_shoot_tutorial;

    public int how_many_times_has_gives_a_25_shells_present = 0;

    //CHOOSE THE CHARACTER ON THE MAIN SCREEN
    public int unitSelected = 0;//THIS IS THE CHARACTER THAT CURRENTLY IS SELECTED

    public List<bool> boughtCharacter;

    public bool select_random_unit_enabled = false;

    public float characterScrollerXpos = -200;

    //FROM DIFFERENT UNITS (converted)
    public Sprite[] random_spiked_characters;
    //FOR NOT SELECTING CHARACTERS THAT DIDN'T APPEAR = NO DUPLICATES ALLOWED
    public List<int> available_unbought_numbers;

    public List<bool> boughtGun;
    public int selectedGun = 0;
    public int[] bulletsInaGun;
    public List<GameObject> bulletSpritesListRef;
    public float gunForceX;
    public int numOfBullets = 10;
    public float gunForce = 50;
    public float gunScrollerXpos;
    public float gun_amplification_value = 0f;//THIS IS USED BY THE SNIPE, BECAUSE THE CHARACTER STAYS INSIDE THE GUN, THIS MOVES THE GUN TO THE LEFT, WHICH MAKES IT LOOK LIKE THE CHARACTER IS IN THE GUN


    public List<bool> boughtCannon;
    public int cannonSelected = 0;
    public float cannonScrollerXpos;


    public List<bool> boughtGoodies;
    public float goodiesScrollerXpos;
    /// <summary>
    /// The goodie slots start at -1, which is outside any list index, while unitSelected,
    /// selectedGun and cannonSelected start at 0.
    /// </summary>
    public int goodie1BTNSelected = -1;
    public int goodie2BTNSelected = -1;
    public int goodie3BTNSelected = -1;
    public int goodie4BTNSelected = -1;


    public int number_of_times_showed_star_on_gameover_screen_tnx_to_nuke;
    public int numberOfCharactersInShop;
    public int numberOfCannonItemsInShop;
    public int numberOfGunsItemsInShop;
    public int numberOfGoodiesItemsInShop;


    public FadeScript fade;
    public bool fadedIn;
    public bool initialFadePresentationDone;
    public bool doingrestartfade;
    public string remember_hint_txt;

    public bool clicked_hide_gui;

    //JSON MANIP
    JsonData jsonDataConvert;


    //DEBUG BUTTONS
    public bool automatic_shooting_gun_for_testing = false;
    public bool automatic_cannon_shooting_at_100_percent = false;
    public bool disable_all_enemies_spawn_for_testing = false;
    public bool automatic_jetpack_testing = false;
    public bool automatic_cash_collecting = false;//SET TO TRUE FOR DEBUG BEFORE GAME SUBMITTIND
    public int automatic_cash_collecting_type;//1 IS CASH, 2 IS SHELLS
    public int total_cash_made_in_5_mins_testing = 0;
    public bool zoom_out_for_testing = false;



    //ENEMIES/SPAWN
    public int spawnMin, spawnMax, spawnMinAir, spawnMaxAir, remember_spawnMaxAir, emptyness_possibility, air_emptyness_possibility, air_emptyness_multiplier, air_emptyness_limiter;
    public bool allowed_to_spawn_enemies = true;

    public int levelSelected = 1;

    //THERE ARE ENEMIES THAT WON'T SHOW UP ON THE SECOND LEVEL. SO THEIR PROBABILITIES ARE DIFFERENT ON THE SECOND LEVEL ONES.
    public int e_1_possibility;
    /// <summary>
    /// The N in each e_N field is a label, not an array index: the possibility fields skip 3, 5 and
    /// 30. A change to one enemy's chance must use the field with its exact number.
    /// </summary>
    public int e_2_possibility;
    public int e_4_possibility;
    public int e_6_possibility;
    public int e_7_possibility;
    public int e_8_possibility;
    public int e_9_possibility;
    public int e_10_possibility;
    public int e_11_possibility;
    public int e_12_possibility;
    public int e_13_possibility;
    public int e_14_possibility;
    public int e_15_possibility;
    public int e_16_possibility;
    public int e_17_possibility;
    public int e_18_possibility;
    public int e_19_possibility;
    public int e_20_possibility;
    public int e_21_possibility;
    public int e_22_possibility;
    public int e_23_possibility;
    public int e_24_possibility;
    public int e_25_possibility;
    public int e_26_possibility;
    public int e_27_possibility;
    public int e_28_possibility;
    public int e_29_possibility;
    public int e_31_possibility;
    public int e_32_possibility;
    public int e_33_possibility;
    public int e_34_possibility;

    //THERE ARE SOME INITIAL START AND END TIMES, BEFORE WICH I DON'T WANT A CERTAIN ENEMY TO APPEAR
    public int e_1_start_offset;
    /// <summary>
    /// The start offsets use the same 31 N values as the possibility fields, so every enemy that
    /// has a spawn chance also has its own start offset.
    /// </summary>
    public int e_2_start_offset;
    public int e_4_start_offset;
    public int e_6_start_offset;
    public int e_7_start_offset;
    public int e_8_start_offset;
    public int e_9_start_offset;
    public int e_10_start_offset;
    public int e_11_start_offset;
    public int e_12_start_offset;
    public int e_13_start_offset;
    public int e_14_start_offset;
    public int e_15_start_offset;
    public int e_16_start_offset;
    public int e_17_start_offset;
    public int e_18_start_offset;
    public int e_19_start_offset;
    public int e_20_start_offset;
    public int e_21_start_offset;
    public int e_22_start_offset;
    public int e_23_start_offset;
    public int e_24_start_offset;
    public int e_25_start_offset;
    public int e_26_start_offset;
    public int e_27_start_offset;
    public int e_28_start_offset;
    public int e_29_start_offset;
    public int e_31_start_offset;
    public int e_32_start_offset;
    public int e_33_start_offset;
    public int e_34_start_offset;

    //SOMETIMES I WANT THEM TO BE DIFFERENT FOR DIFFERENT ENEMIES
    public float e_1bounc_up;
    public float e_1bounc_fw;
    public float e_2bounc_up;
    public float e_2bounc_fw;
    public float e_10bounc_up;
    public float e_10bounc_fw;
    public float e_12bounc_up;
    public float e_12bounc_fw;
    public float e_13bounc_up;
    public float e_13bounc_fw;
    public float e_14bounc_up;
    public float e_14bounc_fw;
    /// <summary>
    /// Enemy 15 has two bounce pairs, normal and special, plus its own slow-motion flag. Most
    /// enemies have a single up/forward pair.
    /// </summary>
    public float e_15bounc_up_normal;
    public float e_15bounc_fw_normal;
    public float e_15bounc_up_special;
    public float e_15bounc_fw_special;
    public bool e_15IsSlowMo;
    public float e16speedX;
    public float e_16bounc_up;
    public float e_16bounc_fw;
    public float e_17bounc_up;
    public float e_17bounc_fw;
    public float e_18bounc_up;
    public float e_18bounc_fw;
    public float e_19bounc_up;
    public float e_19bounc_fw;
    public bool e_19IsSlowMo;
    public float e_21bounc_up;
    public float e_21bounc_fw;
    public float e_22bounc_up;
    public float e_22bounc_fw;
    public float e_23bounc_up;
    public float e_23bounc_fw;
    public float e_24shoot_strength;
    /// <summary>
    /// Enemy 25 has one up/forward pair for each of its four kinds (rock, iron, gold, diamond), and
    /// each pair can be tuned on its own.
    /// </summary>
    public float e_25bounc_up_rock;
    public float e_25bounc_fw_rock;
    public float e_25bounc_up_iron;
    public float e_25bounc_fw_iron;
    public float e_25bounc_up_gold;
    public float e_25bounc_fw_gold;
    public float e_25bounc_up_diamond;
    public float e_25bounc_fw_diamond;
    /// <summary>
    /// Enemy 26 has kick and punch strengths, each split into downward and forward parts, instead
    /// of up/forward bounce values.
    /// </summary>
    public float e_26kick_strength_downward;
    public float e_26kick_strength_forward;
    public float e_26punch_strength_downward;
    public float e_26punch_strength_forward;
    public float e_32bounc_up;
    public float e_32bounc_fw;
    public float e_33bounc_up;
    public float e_33bounc_fw;

    //UNLOCKABLES - CANNONS, GUNS AND GOODIES

    //CANNON 4
    public string cannon_4_shopper_face;
    /// <summary>
    /// Each cannon block holds a shopper face, an English name and description, a price, a shoot
    /// power and a rotate speed. The cannon numbers present are 1, 2, 4, 6, 7, 8, 9 and 10. The
    /// slingshot and bow replace shoot power and rotate speed with single power values.
    /// </summary>
    public string cannon_4_name_EN;
    public string cannon_4_description_EN;
    public float cannon_4_price;
    public float cannon_4_shoot_power;
    public float cannon_4_rotate_speed;

    public string slingshot_shopper_face;
    public string slingshot_name_EN;
    public string slingshot_description_EN;
    public float slingshot_price;
    public float giant_slingshot_power;


    //CANNON
    public string cannon_6_shopper_face;
    public string cannon_6_name_EN;
    public string cannon_6_description_EN;
    public float cannon_6_price;
    public float cannon_6_shoot_power;
    public float cannon_6_rotate_speed;

    //BOW
    public string bow_shopper_face;
    public string bow_name_EN;
    public string bow_description_EN;
    public float bow_price;
    public float bow_power;
    public float arrow_booster_number_of_explosions;
    public float arrow_booster_forward_power;
    public float arrow_booster_upward_power;


    public string cannon_1_shopper_face;
    public string cannon_1_name_EN;
    public string cannon_1_description_EN;
    public float cannon_1_price;
    public float cannon_1_shoot_power;
    public float cannon_1_rotate_speed;


    public string cannon_2_shopper_face;
    public string cannon_2_name_EN;
    public string cannon_2_description_EN;
    public float cannon_2_price;
    public float cannon_2_shoot_power;
    public float cannon_2_rotate_speed;


    //CANNON 7
    public string cannon_7_shopper_face;
    public string cannon_7_name_EN;
    public string cannon_7_description_EN;
    public float cannon_7_price;
    public float cannon_7_shoot_power;
    public float cannon_7_rotate_speed;


    //CANNON 8
    public string cannon_8_shopper_face;
    public string cannon_8_name_EN;
    public string cannon_8_description_EN;
    public float cannon_8_price;
    public float cannon_8_shoot_power;
    public float cannon_8_rotate_speed;


    //CANNON 9
    public string cannon_9_shopper_face;
    public string cannon_9_name_EN;
    public string cannon_9_description_EN;
    public float cannon_9_price;
    public float cannon_9_shoot_power;
    public float cannon_9_rotate_speed;


    //CANNON 10
    public string cannon_10_shopper_face;
    public string cannon_10_name_EN;
    public string cannon_10_description_EN;
    public float cannon_10_price;
    public float cannon_10_shoot_power;
    public float cannon_10_rotate_speed;


    //UNIT VALUES
    public float control_strength;
    public float unit_gravity;
    public float upward_force;
    public float downward_force;


    //GUNS
    //GUN 0
    public string gun_0_shopper_face;
    /// <summary>
    /// Gun blocks have the same shape, but guns 3, 8, 9, 10 and 11 have no reload speed field. Code
    /// that reads reload speed by gun number has to handle those five.
    /// </summary>
    public string gun_0nameEN;
    public string gun_0descrEN;
    public float gun_0price;
    public int gun_0bul_num;
    public float gun_0_up_force;
    public float gun_0_fw_force;
    public float gun_0_reload_speed;
    public float gun_0_amp;

    //GUN 1
    public string gun_1_shopper_face;
    public string gun_1nameEN;
    public string gun_1descrEN;
    public float gun_1price;
    public int gun_1bul_num;
    public float gun_1_up_force;
    public float gun_1_fw_force;
    public float gun_1_reload_speed;
    public float gun_1_amp;

    //GUN 2
    public string gun_2_shopper_face;
    public string gun_2nameEN;
    public string gun_2descrEN;
    public float gun_2price;
    public int gun_2bul_num;
    public float gun_2_up_force;
    public float gun_2_fw_force;
    public float gun_2_reload_speed;
    public float gun_2_amp;

    //GUN 3
    public string gun_3_shopper_face;
    public string gun_3nameEN;
    public string gun_3descrEN;
    public float gun_3price;
    public int gun_3bul_num;
    public float gun_3_up_force;
    public float gun_3_fw_force;
    public float gun_3_amp;

    //GUN 4
    public string gun_4_shopper_face;
    public string gun_4nameEN;
    public string gun_4descrEN;
    public float gun_4price;
    public int gun_4bul_num;
    public float gun_4_up_force;
    public float gun_4_fw_force;
    public float gun_4_reload_speed;
    public float gun_4_amp;


    //GUN 5
    public string gun_5_shopper_face;
    public string gun_5nameEN;
    public string gun_5descrEN;
    public float gun_5price;
    public int gun_5bul_num;
    public float gun_5_up_force;
    public float gun_5_fw_force;
    public float gun_5_reload_speed;
    public float gun_5_amp;

    //GUN 6
    public string gun_6_shopper_face;
    public string gun_6nameEN;
    public string gun_6descrEN;
    public float gun_6price;
    public int gun_6bul_num;
    public float gun_6_up_force;
    public float gun_6_fw_force;
    public float gun_6_reload_speed;
    public float gun_6_amp;

    //GUN 7
    public string gun_7_shopper_face;
    public string gun_7nameEN;
    public string gun_7descrEN;
    public float gun_7price;
    public int gun_7bul_num;
    public float gun_7_up_force;
    public float gun_7_fw_force;
    public float gun_7_reload_speed;
    public float gun_7_amp;

    //GUN 8
    public string gun_8_shopper_face;
    public string gun_8nameEN;
    public string gun_8descrEN;
    public float gun_8price;
    public int gun_8bul_num;
    /// <summary>
    /// Only gun 8 has a bullet power multiplier, and it is an int, unlike the float forces around
    /// it.
    /// </summary>
    public int gun_8bul_power_multiplier;
    public float gun_8_up_force;
    public float gun_8_fw_force;
    public float gun_8_amp;

    //GUN 9
    public string gun_9_shopper_face;
    public string gun_9nameEN;
    public string gun_9descrEN;
    public float gun_9price;
    public int gun_9bul_num;
    public float gun_9_up_force;
    public float gun_9_fw_force;
    public float gun_9_amp;

    //GUN 10
    public string gun_10_shopper_face;
    public string gun_10nameEN;
    public string gun_10descrEN;
    public float gun_10price;
    public int gun_10bul_num;
    public float gun_10_up_force;
    public float gun_10_fw_force;
    public float gun_10_amp;

    //GUN 11
    public string gun_11_shopper_face;
    public string gun_11nameEN;
    public string gun_11descrEN;
    public float gun_11price;
    public int gun_11bul_num;
    public float gun_11_up_force;
    public float gun_11_fw_force;
    public float gun_11_amp;


    //GUN 12
    public string gun_12_shopper_face;
    public string gun_12nameEN;
    public string gun_12descrEN;
    public float gun_12price;
    public int gun_12bul_num;
    public float gun_12_up_force;
    public float gun_12_fw_force;

    /// <summary>
    /// Gun 12 has a second up/forward force pair for its small rocket, alongside its main pair.
    /// </summary>
    public float gun_small_rocket_12_up_force;
    public float gun_small_rocket_12_fw_force;

    public float gun_12_reload_speed;
    public float gun_12_amp;

    //GUN 13
    public string gun_13_shopper_face;
    public string gun_13nameEN;
    public string gun_13descrEN;
    public float gun_13price;
    public int gun_13bul_num;
    public float gun_13_up_force;
    public float gun_13_fw_force;
    public float gun_13_reload_speed;
    public float gun_13_amp;















    //CURRENT JETPACK
    public float current_jetpack_x_max_speed;
    public float current_jetpack_y_max_speed;

    //JETPACKS
    public string jetpack_1_nameEN;
    public string jetpack_1_descrEN;
    public string jetpack_1_shopper_face;
    /// <summary>
    /// Jetpack, chestbomb, nuke and booster prices are int, while cannon, slingshot, bow and gun
    /// prices are float. In C#, multiplying an int price by the float prices_multiplier gives a
    /// float.
    /// </summary>
    public int jetpack_1_price;
    public float jetpack_1_power;
    public float jetpack_1_x_max_speed;
    public float jetpack_1_y_max_speed;
    public float jetpack_1_time_active;
    public int jetpack_1_number_of_reuses;


    public string jetpack_2_nameEN;
    public string jetpack_2_descrEN;
    public string jetpack_2_shopper_face;
    public int jetpack_2_price;
    public float jetpack_2_power;
    public float jetpack_2_x_max_speed;
    public float jetpack_2_y_max_speed;
    public float jetpack_2_time_active;
    public int jetpack_2_number_of_reuses;


    public string jetpack_3_nameEN;
    public string jetpack_3_descrEN;
    public string jetpack_3_shopper_face;
    public int jetpack_3_price;
    public float jetpack_3_power;
    public float jetpack_3_x_max_speed;
    public float jetpack_3_y_max_speed;
    public float jetpack_3_time_active;
    public int jetpack_3_number_of_reuses;


    public string jetpack_4_nameEN;
    public string jetpack_4_descrEN;
    public string jetpack_4_shopper_face;
    public int jetpack_4_price;
    public float jetpack_4_power;
    public float jetpack_4_x_max_speed;
    public float jetpack_4_y_max_speed;
    public float jetpack_4_time_active;
    public int jetpack_4_number_of_reuses;


    public string jetpack_5_nameEN;
    public string jetpack_5_descrEN;
    public string jetpack_5_shopper_face;
    public int jetpack_5_price;
    public float jetpack_5_power;
    public float jetpack_5_x_max_speed;
    public float jetpack_5_y_max_speed;
    public float jetpack_5_time_active;
    public int jetpack_5_number_of_reuses;




    //CHESTBOMBS
    public string chestbomb_1_nameEN;
    public string chestbomb_1_descrEN;
    public string chestbomb_1_shopper_face;
    public int chestbomb_1_price;
    public float chestbomb_1_up_power;
    public float chestbomb_1_fw_power;
    public int chestbomb_1_number_of_reuses;


    public string chestbomb_2_nameEN;
    public string chestbomb_2_descrEN;
    public string chestbomb_2_shopper_face;
    public int chestbomb_2_price;
    public float chestbomb_2_up_power;
    public float chestbomb_2_fw_power;
    public int chestbomb_2_number_of_reuses;

    public string chestbomb_3_nameEN;
    public string chestbomb_3_descrEN;
    public string chestbomb_3_shopper_face;
    public int chestbomb_3_price;
    public float chestbomb_3_up_power;
    public float chestbomb_3_fw_power;
    public int chestbomb_3_number_of_reuses;


    //NUKE
    public string nuke_nameEN;
    public string nuke_descrEN;
    public string nuke_shopper_face;
    public int nuke_price;
    public float nuke_up_power;
    public float nuke_fw_power;


    //BOOSTERS
    //BUST
    public string booster_1nameEN;
    public string booster_1descrEN;
    public string booster_1shopper_face;
    public int booster_1price;
    public float booster_1_lightness_active_time;
    public int booster_1_reuses;


    //LIGHTNESS
    public string booster_2nameEN;
    public string booster_2descrEN;
    public string booster_2shopper_face;
    public int booster_2price;
    public int booster_2_reuses;


    //SHIELD
    public string booster_3nameEN;
    public string booster_3descrEN;
    public string booster_3shopper_face;
    public int booster_3price;
    public float booster_3_shield_active_time;


    //CRITICAL BULLETS
    public string booster_4nameEN;
    public string booster_4descrEN;
    public string booster_4shopper_face;
    public int booster_4price;
    public int booster_4_reuses;
    public float booster_4_buller_power_multiplier;
    public float booster_4_active_time;
    public bool critical_bullets_currently_active;


    //CASH BOOSTER
    public string booster_5nameEN;
    public string booster_5descrEN;
    public string booster_5shopper_face;
    public int booster_5price;
    public int booster_5_reuses;


    //PICK UPS
    public float how_often_pickups_appear;
    public int cash_small_start_offset;
    /// <summary>
    /// Each pickup kind pairs a start offset with a possibility, like the e_N fields do for
    /// enemies.
    /// </summary>
    public int cash_small_possibility;

    //THESE ARE BIG PILES, NOT SMALL PILES
    public int cash_big_start_offset;
    public int cash_big_possibility;

    public int bullets_start_offset;
    public int bullets_possibility;


    //SHELLS
    public int shells_start_offset;
    public int shells_possibility;




    public int items_spawn_min;
    public int items_spawn_max;

    //THIS RANGES FROM 0.985f to 1.015f, IT CHANGES THE PRICE FOR SHELLS BOOSTER BY A LITTLE EVERY TIME THE GAME STARTS
    //THIS IS DONE TO PREVENT PLAYERS FROM WAITING UNTIL THE GOODS COST LESS AND THEN BUYING
    public float prices_multiplier;




    //SHOP GUY HINT OR UNLOCK TEXTS
    public string shop_guy_on_enter_txt_1;
    public string shop_guy_on_enter_txt_2;
    public string shop_guy_on_enter_txt_3;
    public string shop_guy_on_enter_txt_4;
    public string shop_guy_on_enter_txt_5;

    public string shop_guy_on_enter_face_1;
    public string shop_guy_on_enter_face_2;
    public string shop_guy_on_enter_face_3;
    public string shop_guy_on_enter_face_4;
    public string shop_guy_on_enter_face_5;



    //REFERENCES TO MOUNTAINS ACROSS THE GAME
    [HideInInspector]
    public float mountain_parallax_lvl_1;
    [HideInInspector]
    public float mountain_parallax_lvl_2;
    [HideInInspector]
    public float mountain_parallax_lvl_3;
    [HideInInspector]
    public float mountain_parallax_lvl_4;
    [HideInInspector]
    public float mountain_parallax_lvl_5;




    //ENEMIES
    public GameObject enemy_1;
    /// <summary>
    /// The prefab fields skip 3, 5 and 7 but include 30, which is a different set of gaps from the
    /// e_N_possibility fields. Match enemies by their number, not by position.
    /// </summary>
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
    public GameObject enemy_30;//ENEMY TIMEBOMB
    public GameObject enemy_31;
    public GameObject enemy_32;
    public GameObject enemy_33;
    public GameObject enemy_34;

    //LANGUAGES
    public static Dictionary<Language, Dictionary<Word, string>> structureOfLanguages;
    public static Language language;
    public bool hasPickedDifferentLanguage;

    public bool has_1_free_cash_boost = true;
    public float goomba_bonus_bounce = 1f;
    public float bombs_bonus_bounce = 1f;
    public int force_phone_or_tablet_resolution = -1;

    //SINGLETON
    public static GameInfoController control = null;
    /// <summary>
    /// Runs for every copy of this object that appears, including the copy that comes with each
    /// reload of its scene. Only the first copy sets itself up; later copies mark themselves and
    /// are removed.
    /// </summary>
    void Awake()
    {

        // The first instance to wake becomes control. The static survives scene loads, so later
        // copies fall into the else branch.
        if (control == null)
        {
            // Keeps this GameObject alive through scene loads, so its fields keep their values
            // between runs.
            DontDestroyOnLoad(gameObject);
            control = this;

            need_to_initialise = true;

            // This is set before Load runs, so any XmlSerializer created during loading sees it.
            // On Mono this variable makes XML serialization use reflection.
            System.Environment.SetEnvironmentVariable("MONO_REFLECTION_SERIALIZER", "yes");
            Load();



            SetLanguageBasedOnSystemLanguage();
            // FindJsonFile runs as a coroutine. When the path is a plain file it has no yield, so
            // it finishes inside this StartCoroutine call, before the settings below are applied.
            // When the path is a URL it waits on the download, so the JSON values arrive in a
            // later frame, after Awake has returned.
            StartCoroutine(FindJsonFile());

            // Aims for 60 frames per second. vSyncCount = 1 is set a few lines later; where vSync
            // is honoured, Unity times frames to the display refresh and ignores targetFrameRate.
            Application.targetFrameRate = 60;
            QualitySettings.antiAliasing = 1;
            QualitySettings.shadowCascades = 0;
            QualitySettings.anisotropicFiltering = AnisotropicFiltering.Disable;
            QualitySettings.vSyncCount = 1;
            // Switches to quality level 3 in the project's list. Passing false means expensive
            // changes such as anti-aliasing are not applied right away.
            QualitySettings.SetQualityLevel(3, false);


            // systemMemorySize is in megabytes. For example, a device reporting 768 sets the flag
            // to true and one reporting 2048 sets it to false. Either way the Inspector value is
            // replaced on every start.
            if (SystemInfo.systemMemorySize < 1000)
            {
                if_low_memory_unload_enemies_on_gameover = true;
            }
            else
            {
                if_low_memory_unload_enemies_on_gameover = false;
            }

            if (Advertisement.isSupported)
            {
                // Ads start only where the platform supports them. The second argument, false,
                // turns test mode off.
                Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
            }
        }
        else if (control != this)
        {
            // A later copy is flagged as not needing setup, then queued for removal. Destroy takes
            // effect at the end of the frame, so the lines after this if/else still run on that
            // copy.
            need_to_initialise = false;
            Destroy(gameObject);
        }

        // This runs for both the kept instance and a duplicate, and uses each one's own fade
        // reference. fade must be assigned, or this line throws.
        fade.gameObject.SetActive(true);

        space_appear_at = 1200;
        // Forced to false on every Awake, whatever the Inspector says.
        allowed_to_show_debug = false;
    }



    /// <summary>
    /// Call this only after the game scene has loaded. FindReferences looks up
    /// "GameLevelController" by name; if that object is missing, GameObject.Find returns null and
    /// the GetComponent call after it throws.
    /// </summary>
    public void StartOnGame()
    {
        // The hit list is per run, so it is emptied before each new run starts.
        list_of_hit_items.Clear();
        FindReferences();
        distanceOffsetter90000 = 0;
        skipLevelAt = 90000;


        //CHECK ASPECT RATIOS
        if (Camera.main.aspect >= 1.77f)
        {
            // The branches test from the widest ratio down, and the first match wins. For example,
            // an aspect of 1.6 fails 1.77 and passes 1.55, so it logs 16:10. An aspect of 1.333
            // logs 4:3, and anything below 1.30, including portrait screens, logs 5:4. These
            // checks only write to the log.
            Debug.Log("16:9");
        }
        else if (Camera.main.aspect >= 1.55f)
        {
            Debug.Log("16:10");
        }
        else if (Camera.main.aspect >= 1.50f)
        {
            Debug.Log("3:2");
        }
        else if (Camera.main.aspect >= 1.30f)
        {
            Debug.Log("4:3");
        }
        else
        {
            Debug.Log("5:4");
        }

        Debug.Log("ASPECT: " + Camera.main.aspect);


        //SOMETIMES IT TAKES A FEW FRAMES TO FIND THE LAYERCONTROLLER ON THE VISIBLE AREA AND TO ASSIGN REFERENCES TO THE CAMERA
        StartCoroutine(Late_Start());

    }




    /// <summary>
    /// Passes four end-of-frame points, about four rendered frames, before enabling the level and
    /// GUI scripts. A script left disabled until then gets no Update calls, and its Start, if it
    /// has not run yet, comes after this point, once the references from FindReferences are in
    /// place.
    /// </summary>
    IEnumerator Late_Start()
    {
        //SOMETIMES IT TAKES A FEW FRAMES TO FIND THE LAYERCONTROLLER ON THE VISIBLE AREA AND TO ASSIGN REFERENCES TO THE CAMERA
        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();
        GameLevelControllerScriptRef.enabled = true;
        GUIScriptRef.enabled = true;
    }


    /// <summary>
    /// Runs every physics step instead of once, so the value follows changes to the camera or
    /// screen size. The null check skips the steps where no camera is tagged MainCamera, such as
    /// during a scene change.
    /// </summary>
    void FixedUpdate()
    {


        //CHECK THE CAMERA ASPECT RATIO TO ADJUST THE ZOOM/DISTANCE OF THE CHARACTER

        if (Camera.main != null)
        {
            // Orthographic size is half the view height in world units, and multiplying by width
            // over height gives half the view width. For example, size 5 on a 1920x1080 screen
            // gives 5 * 1920 / 1080 ≈ 8.89. The float comes first, so the division is not integer
            // division.
            cameraDivided =
            Camera.main.orthographicSize * Screen.width / Screen.height;
        }

    }





    /// <summary>
    /// Builds every scene reference from the GameLevelController object. Most references are copied
    /// from fields on its GameLevelController component, so those fields must be set in the scene
    /// before this runs.
    /// </summary>
    void FindReferences()
    {
        GameLevelControllerRef = GameObject.Find("GameLevelController");
        GameLevelControllerScriptRef = GameLevelControllerRef.GetComponent<GameLevelController>();
        GroundAndSkyRef = GameLevelControllerScriptRef.GroundAndSkyRef;
        settings_button_ref = GameLevelControllerScriptRef.settingsBTNRef;
        GUICamera = GameLevelControllerScriptRef.GUICamera;
        GUIScriptRef = GameLevelControllerScriptRef.GUIScriptRef;
        cameramain = Camera.main;

        // Expects the main camera to sit exactly two levels below the object that carries
        // CameraFollow. If that grandparent is missing, this line throws.
        cameraFollowRef = Camera.main.transform.parent.parent.GetComponent<CameraFollow>();

        pools = GameLevelControllerScriptRef.pools;
        // Reads the game-over script from the GUI script's gameOverWindow, so GUIScriptRef must
        // already be set by the line that assigns it above.
        gameOverScriptRef = GUIScriptRef.gameOverWindow.GetComponent<GameOverWindowScript>();

    }



    //LOADING AND SAVING GAME
    public IEnumerator FindJsonFile()
    {

        // The file sits in the streaming assets folder, so it ships with the build rather than
        // being packed into an asset bundle.
        string filePath = System.IO.Path.Combine(Application.streamingAssetsPath, "info_load_file.json");

        string result;
        if (filePath.Contains("://"))
        {
            WWW www = new WWW(filePath);
            yield return www;
            result = www.text;

            // JsonSecurity gets the raw text before any parsing, the same text that is parsed
            // below.
            JsonSecurity(www.text);

        }
        else
        {
            // This reads the file in one blocking call. A missing file throws here, which ends the
            // coroutine before jsonDataConvert is set or LoadJsonValues runs.
            string convertedToText = File.ReadAllText(filePath);
            result = convertedToText;
            JsonSecurity(convertedToText);
        }



        // Parsing comes only after the text is fully available. LoadJsonValues relies on
        // jsonDataConvert being set here, so the two calls must stay in this order.
        // The file marks its section names with a run of "<" (e.g. "ENEMIES<<<<"); the reads use the bare names.
        jsonDataConvert = JsonMapper.ToObject(System.Text.RegularExpressions.Regex.Replace(result, "<+\":", "\":"));
        LoadJsonValues();
    }


}
