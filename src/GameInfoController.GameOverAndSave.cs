/*
 * Ends a run and keeps the player's progress on disk. When a run ends, GAMEOVERFUNCTION stops
 * level generation and movement and settles the cash booster timer. It then opens either a message
 * window or the game over window, at once or on the next click or touch through a listener
 * coroutine that restarts itself. Progress lives in fields of this class: Save copies them into a
 * PlayerData object and binary-serializes it to playerInfo.dat under the persistent data path, and
 * Load copies them back field by field. When no file exists, Load calls Clear_Info, which resets
 * everything a few frames later and then saves; a debug panel, a colour helper, word lookup and
 * system-language detection use the same fields.
 */
using System.Collections.Generic;//List
using UnityEngine;
using UnityEngine.UI;
using System.Text.RegularExpressions;//regex for removing character last newline
using System.Collections;//coroutines like interval for looking latest messages
using UnityEngine.SceneManagement;
using System.Linq;
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using GameAnalyticsSDK;
using ArabicSupport;//import arabic support DLL for right-to-left language display


public partial class GameInfoController : MonoBehaviour
{
    #region SET MUSIC!
    /// <summary>
    /// Creates the game music source lazily. An AudioSource is added to this GameObject only while
    /// musicSoundSource is still null, so repeated calls neither stack sources nor restart the
    /// track. spatialBlend 0 makes it fully 2D, so its volume does not depend on where the camera
    /// is, and routing it through AudioController's music mixer group lets that group's volume
    /// settings apply.
    /// </summary>
    public void Set_Music()
    {
        if (musicSoundSource == null)
        {
            Debug.Log("music loadeed");
            musicSoundSource = gameObject.AddComponent<AudioSource>();
            musicSoundSource.spatialBlend = 0;
            musicSoundSource.loop = true;
            musicSoundSource.outputAudioMixerGroup = AudioController.control.musicMixer;
            musicSoundSource.clip = AudioController.control.musicTrack_game;
            musicSoundSource.Play();
        }
    }
    #endregion
    #region GAMEOVER FUNCTION
    /// <summary>
    /// Ends the current run; the argument chooses whether the next screen opens right away or waits
    /// for the player's next click or touch. Order matters here: level generation and camera
    /// movement are stopped first so nothing keeps spawning or scrolling while screens are
    /// prepared, and the booster time is reduced before the deactivation check that reads it.
    /// </summary>
    public void GAMEOVERFUNCTION(bool need_to_click_for_gameover_to_appear)
    {
        Debug.Log("game over function");//Stop(force) the Level creator
        GameLevelControllerScriptRef.enabled = false; //STOP THE LEVEL CREATION
        cameramain.GetComponent<MoverScript>().enabled = false; //disable mover script, unparent unit so that it stops moving

        unitScriptRef.rocketObj.SetActive(false); //set the rocket to actively disabled, do this for now
        unitScriptRef.jetpack_soundsource.enabled = false; //disable jetpack sound if enabled
        unitScriptRef.cape.gameObject.SetActive(false);
        GroundAndSkyRef.Align_Ground_on_Game_Over(); //set these back to normal for gameover screen

        // Subtracts the whole level's duration from the stored booster time on every game over,
        // whether or not a booster was running. Example: 300 s left and a 120 s level leaves 180;
        // 50 s left and an 80 s level gives -30, which the check below treats as finished.
        control.cash_booster_remaining_time -= Time.timeSinceLevelLoad;//Check if we have any time left on Boost

        //show space walk achiv if appropriate
        if (unitScriptRef.dead)
        {
            // The space achievement needs both death and a height at or above the point where
            // space begins, so a run that ends high up in some other way does not count.
            if (unit.transform.position.y >= space_appear_at)
            {
                Social_Controller.control.Die_In_Space_Achiv();
            }
        }


        //disable shove dude audioSources
        for (int i = 0; i < active_enemies.Count; i++)
        {
            // An entry may already be destroyed or may lack an AudioSource, so both are checked
            // before muting to avoid a null reference.
            if (active_enemies[i] != null && active_enemies[i].GetComponent<AudioSource>() != null){
                active_enemies[i].GetComponent<AudioSource>().enabled = false;
            }

        }


        //DEACTIVATE CASH BOOST IF IT'S ACTIVE AND IT GOT OVER
        if ((cash_booster_has_been_activated && control.cash_booster_remaining_time < 0)
            || (bought_cashbooster_waiting_to_start_counter && control.cash_booster_remaining_time < 0))
        {
            // Marks a booster that ran out during this level so its reward can still be paid, and
            // clears both the waiting and the active state so it cannot run again next level. With
            // time still left, every flag stays as it was.
            booster_finished_on_this_level_but_still_need_to_reward = true;
            bought_cashbooster_waiting_to_start_counter = false;

            cash_booster_has_been_activated = false;
        }

        //SLIGHT OPTIMIZATION,NULL THE SPRITES
        for (int i = 0; i < GameLevelControllerScriptRef.GroundAndSkyRef.cloudSprites.Length; i++)
        {
            // Drops the references held in the cloud, tree and planet sprite arrays; the arrays
            // keep their length and only their slots become null.
            GameLevelControllerScriptRef.GroundAndSkyRef.cloudSprites[i] = null;
        }
        for (int i = 0; i < GameLevelControllerScriptRef.GroundAndSkyRef.treesAndBushesSprites.Length; i++)
        {
            GameLevelControllerScriptRef.GroundAndSkyRef.treesAndBushesSprites[i] = null;
        }
        for (int i = 0; i < GameLevelControllerScriptRef.GroundAndSkyRef.planets.Length; i++)
        {
            GameLevelControllerScriptRef.GroundAndSkyRef.planets[i] = null;
        }

        //SHOW THE GAMEOVER SCREEN
        if (need_to_show_message_before_game_over && !automatic_cash_collecting) //if first time on GAMEOVER, need to see a message before GameOver screen
        {
            // Message branch: with a click required, a listener coroutine waits for input,
            // otherwise the message opens now. While automatic_cash_collecting is true, neither
            // this message nor the game over window is opened by this method.
            if (need_to_click_for_gameover_to_appear)
            {
                StartCoroutine(Message_Before_Game_Over_Window_Listener());
                Debug.Log("show message before game over");
            }
            else
            {
                Show_MSG();
            }
        }
        else if (!control.GUIScriptRef.gameOverWindow.activeSelf && !automatic_cash_collecting) //if gameover window isn't already on, then turn it on.
        {
            // Reached only when no message is due and the window is not already open, so a second
            // call does not start another listener or run Init again.
            Debug.Log("need or no : " + need_to_click_for_gameover_to_appear);
            if (need_to_click_for_gameover_to_appear)
            {
                StartCoroutine(Game_Over_Window_Listener());
            }
            else
            {
                Show_GameOver();
            }
        }

        //DEACTIVATE SHIELD
        if (unitScriptRef.shield_active)
        {
            //DISABLE SHIELD BOOST
            GameLevelControllerScriptRef.Deactivate_Shield(GameLevelControllerScriptRef.remember_shield_scale);

        }

    }
    /// <summary>
    /// Opens the message window shown before game over; the activeSelf guard makes repeated calls
    /// from a listener or from GAMEOVERFUNCTION harmless. The parent is activated too, because a
    /// child stays hidden while its parent is inactive. The CameraFollow on the main camera's
    /// grandparent is turned off so the view holds still behind the message.
    /// </summary>
    void Show_MSG()
    {
        if (!control.GUIScriptRef.message_before_game_window.activeSelf)
        {
            control.GUIScriptRef.message_before_game_window.transform.parent.gameObject.SetActive(true);
            control.GUIScriptRef.message_before_game_window.gameObject.SetActive(true);

            Camera.main.transform.parent.parent.transform.GetComponent<CameraFollow>().enabled = false;

            AudioController.control.clickMenuSound();
            Debug.Log("clicked show msg screen");
        }
    }
    /// <summary>
    /// Waits for the next click or touch before showing the message. Each check waits 0.01 s, then
    /// either shows the window or starts a fresh copy of this coroutine to check again, so each
    /// call keeps one pending chain. WaitForEndOfFrame delays opening until the frame that caught
    /// the press has finished.
    /// </summary>
    public IEnumerator Message_Before_Game_Over_Window_Listener()
    {
        yield return new WaitForSeconds(0.01f);

        if (Input.GetMouseButtonDown(0) || (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began))
        {
            yield return new WaitForEndOfFrame();
            Show_MSG();

        }
        else
        {
            StartCoroutine(Message_Before_Game_Over_Window_Listener());
        }

    }
    /// <summary>
    /// GameOverWindowScript is enabled before Init so the script is active while it sets up the
    /// screen. The shared camera follower is disabled so the camera stops tracking the unit.
    /// </summary>
    public void Show_GameOver()
    {
        control.GUIScriptRef.gameOverWindow.SetActive(true);
        control.GUIScriptRef.gameOverWindow.GetComponent<GameOverWindowScript>().enabled = true; //unclick from Msg window
        control.GUIScriptRef.gameOverWindow.GetComponent<GameOverWindowScript>().Init();           //activate the new game over screen

        control.cameraFollowRef.enabled = false;

        AudioController.control.clickMenuSound();
        Debug.Log("clicked show gameover screen");
    }
    /// <summary>
    /// Same polling as the message listener: wait 0.01 s, then open the window on a new mouse press
    /// or a touch that has just begun, otherwise restart itself and check again.
    /// </summary>
    private IEnumerator Game_Over_Window_Listener() //if specialoffer screen not showing
    {
        yield return new WaitForSeconds(0.01f);

        if(Input.GetMouseButtonDown(0) || (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began))
        {
            yield return new WaitForEndOfFrame();
            Show_GameOver();
        }
        else
        {
            //try again
            StartCoroutine(Game_Over_Window_Listener());
        }

    }
    #endregion

    #region Debug
    /// <summary>
    /// Debug cheat panel drawn with immediate-mode GUI, which Unity may call several times per
    /// frame; a button reports true only in the call that handles its click. Nothing is drawn
    /// unless allowed_to_show_debug is set, and the first button clears that flag.
    /// </summary>
    void OnGUI()
    {
        if (allowed_to_show_debug)
        {
            if (GUI.Button(new Rect(0, 50, Screen.width, 50), "Close Cheats"))
            {
                allowed_to_show_debug = false;
            }
            // Flips clicked_hide_gui, then asks the level controller to apply the new value at
            // once.
            if (GUI.Button(new Rect(0, 120, Screen.width, 50), "Click to Hide GUI, click again to unhide (requires in-game restart)"))
            {
                if (!clicked_hide_gui)
                {
                    clicked_hide_gui = true;
                }
                else
                {
                    clicked_hide_gui = false;
                }

                GameLevelControllerScriptRef.Check_If_Need_To_Hide_GUI_For_Recording();

            }
            if (GUI.Button(new Rect(0, 170, Screen.width, 30), "Toggle Resolution Values (" + force_phone_or_tablet_resolution + ") 1 = phone, 2 = tablet (requires in-game restart)"))
            {
                // Cycles the forced resolution mode -1 → 1 → 2 → -1; any other stored value
                // matches no branch and stays as it is.
                if (force_phone_or_tablet_resolution == 2)
                {
                    force_phone_or_tablet_resolution = -1;
                }
                else if(force_phone_or_tablet_resolution == 1)
                {
                    force_phone_or_tablet_resolution = 2;
                }
                else if (force_phone_or_tablet_resolution == -1)
                {
                    force_phone_or_tablet_resolution = 1;
                }
            }
            // The n0 format adds group separators and no decimals, e.g. 1234567 shows as 1,234,567
            // in an English culture.
            if (GUI.Button(new Rect(0, 200, Screen.width, 50), "Add +$100,000\nCurrently: " + playerGold.ToString("n0")))
            {
                playerGold += 100000;
            }
            if (GUI.Button(new Rect(0, 250, Screen.width, 50), "Add +100 Shells\nCurrently: " + playerShells.ToString("n0")))
            {
                playerShells += 100;
            }
            if (GUI.Button(new Rect(0, 450, Screen.width, 25), "Set cash and shells to 0"))
            {
                playerShells = 0;
                playerGold = 0;
            }
            if (GUI.Button(new Rect(0, 500, Screen.width, 25), "DELETE SAVE"))
            {
                // Clears through control, so the reset starts on that object and, like any
                // Clear_Info call, takes effect a few frames later.
                control.Clear_Info();
            }

        }
    }
    #endregion


    #region Helper
    /// <summary>
    /// Converts 0–255 channel values to the 0–1 range that Unity colours use. The parameters are
    /// float, so the division is not truncated: (255, 128, 0, 255) gives (1, 0.502, 0, 1).
    /// </summary>
    public static Vector4 hexColor(float r, float g, float b, float a){
        return new Vector4(r / 255, g / 255, b / 255, a / 255);
    }
    #region Info Update and Setter Function
    /// <summary>
    /// Increment if you add more items or want bool locks to work on them
    /// </summary>
    public void Update_Bought_Lists()
    {
        //We are detecting for potential out of bounds exception, or missing item
        control.numberOfCharactersInShop = 20;
        // Shop sizes for the ownership lists below; each list must reach its item count so that
        // index lookups for every shop item stay in range.
        control.numberOfCannonItemsInShop = 15;
        control.numberOfGunsItemsInShop = 15;
        control.numberOfGoodiesItemsInShop = 14;

        // Each loop only appends. A list shorter than its shop count is padded with false (not
        // owned) until it reaches the count, and a list already that long is left alone, so
        // existing purchases survive when items are added. An empty character list grows to 20
        // entries.
        for (int i = 0; i < numberOfCharactersInShop; i++)
        {
            if(boughtCharacter.Count < numberOfCharactersInShop)
            {
                boughtCharacter.Add(false);

                // Slot 0 is forced to owned while padding, so the first character is unlocked even
                // on a fresh list.
                if (!boughtCharacter[0])
                {
                    boughtCharacter[0] = true;
                }
            }


        }
        for (int i = 0; i < numberOfGunsItemsInShop; i++)
        {
            if (boughtGun.Count < numberOfGunsItemsInShop)
            {
                boughtGun.Add(false);

                // Likewise the first gun ends up owned whenever this list gets padded.
                if (!boughtGun[0])
                {
                    boughtGun[0] = true;
                }
            }

        }
        for (int i = 0; i < numberOfCannonItemsInShop; i++)
        {
            // Cannons and goodies get no default unlock here; Delay_Clear unlocks cannon 5 for a
            // new save.
            if(boughtCannon.Count < numberOfCannonItemsInShop)
            {
                control.boughtCannon.Add(false);

            }

        }
        for (int i = 0; i < numberOfGoodiesItemsInShop; i++)
        {
            if (boughtGoodies.Count < numberOfGoodiesItemsInShop)
            {
                boughtGoodies.Add(false);
            }

        }
    }
    /// <summary>
    /// Resets all saved progress by starting a coroutine, so the reset happens frames later; a
    /// caller such as Load still sees the old field values when this returns.
    /// </summary>
    public void Clear_Info()
    {
        StartCoroutine(Delay_Clear());

    }
    private IEnumerator Delay_Clear()
    {
        // Two end-of-frame waits mean the reset lands at least two frames after Clear_Info was
        // called.
        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();//wait for scene to reload first

        Debug.Log("<<<do the clear!>>>");
        playerGold = 0;
        playerShells = 0;
        total_grinding_time = 0;
        distanceRecord = 0;
        distanceRecord_daily = 0;
        Time_Controller.control.won_something = false;
        hasPickedDifferentLanguage = false;

        //Prepare Lists
        Update_Bought_Lists();

        // The lists are padded first so every shop slot exists, then every entry is set to false;
        // the unlocks further down index into these lists and need them at full length.
        for (int i = 0; i < boughtCharacter.Count; i++)
        {
            if (boughtCharacter[i])
            {
                boughtCharacter[i] = false;
            }
        }
        unitSelected = 0;
        // Each scroll position goes back to its starting value along with its selection.
        characterScrollerXpos = -200;
        select_random_unit_enabled = false;

        for (int i = 0; i < boughtGun.Count; i++)
        {
            if (boughtGun[i])
            {
                boughtGun[i] = false;
            }
        }
        selectedGun = 0;
        gunScrollerXpos = 0;

        for (int i = 0; i < boughtCannon.Count; i++)
        {
            if (boughtCannon[i])
            {
                boughtCannon[i] = false;
            }
        }
        // Cannon 5 is the default selection, matching the unlock of boughtCannon[5] below.
        cannonSelected = 5;
        cannonScrollerXpos = 0;

        for (int i = 0; i < boughtGoodies.Count; i++)
        {
            if (boughtGoodies[i])
            {
                boughtGoodies[i] = false;
            }
        }
        // -1 marks a goodie slot with nothing assigned.
        goodie1BTNSelected = -1;
        goodie2BTNSelected = -1;
        goodie3BTNSelected = -1;
        goodie4BTNSelected = -1;
        goodiesScrollerXpos = 0;

        //nukes
        number_of_nukes_owned = 0;
        number_of_times_showed_star_on_gameover_screen_tnx_to_nuke = 0;

        // The unlocks run one frame after the wipe so they are applied last. Character 0, gun 0,
        // cannon 5 and character 19 are the starting items; index 19 relies on the character list
        // having been padded to 20 entries.
        yield return new WaitForEndOfFrame();//make sure we unlock things AFTER nuking using "Clear info"
        //unlock starter char, jetpack and Goodie
        boughtCharacter[0] = true;
        boughtCannon[5] = true;
        boughtGun[0] = true;
        boughtCharacter[19] = true;


        shop_explained_goodies_player_clicked_ok = false;
        char_shop_explained_player_clicked_ok = false;
        bow_arrow_explained_player_clicked_ok = false;
        youve_collected_100_shells_explained = false;
        first_shoot_explained = false;
        has_said_to_get_your_free_cash_booster = false;
        how_many_times_has_gives_a_25_shells_present = 0;


        number_of_times_hit_goomba = 0;
        number_of_times_hit_small_bird = 0;
        number_of_times_hit_bombs = 0;
        number_of_times_got_on_fire = 0;
        number_of_times_hit_ground_spikes = 0;
        goomba_bonus_bounce = 1;
        bombs_bonus_bounce = 1;
        reached_space_achiv = false;
        number_of_extra_unlocked_chars = 0;
        Got_Distance_5km_Achiv = false;


        bought_cashbooster_waiting_to_start_counter = false;
        bought_cashbooster_which_one_time = 0;
        bought_cashbooster_which_one_percentage = 0;
        cash_booster_has_been_activated = false;
        cash_booster_remaining_time = 0;
        total_cash_booster_profit = 0;
        // A fresh save starts with one free cash boost, unlike the other booster fields, which all
        // reset to false or 0.
        has_1_free_cash_boost = true;


        how_many_times_has_asked_to_review_game = 0;
        num_specialoffer_has_been_showed_in_this_game = 0;

        // Saving last lets the reset state replace whatever was on disk.
        Save();
        Debug.Log("FIRST EVER GAME LAUNCH, SO CLEAR DATA");
    }
    /// <summary>
    /// Writes current progress to playerInfo.dat in Application.persistentDataPath. File.Create
    /// truncates an existing file, so each save replaces the previous one whole. Every field copied
    /// here must also be read back in Load: a field added to only one of the two either never
    /// persists or is never restored.
    /// </summary>
    public void Save()
    {
        BinaryFormatter bf = new BinaryFormatter();
        FileStream file = File.Create(Application.persistentDataPath + "/playerInfo.dat");

        // PlayerData is the serialized snapshot; BinaryFormatter needs its type marked
        // Serializable, and changing its fields can make older save files fail to load.
        PlayerData playerData = new PlayerData();

        playerData.total_grinding_time = total_grinding_time;
        playerData.distanceRecord = distanceRecord;
        playerData.distanceRecord_daily = distanceRecord_daily;
        playerData.language = language;
        playerData.hasPickedDifferentLanguage = hasPickedDifferentLanguage;
        playerData.playerGold = playerGold;
        playerData.playerShells = playerShells;
        playerData.unitSelected = unitSelected;
        playerData.boughtCharacter = boughtCharacter;
        playerData.characterScrollerXpos = characterScrollerXpos;
        playerData.select_random_unit_enabled = select_random_unit_enabled;
        playerData.Auto_Sign_In = Auto_Sign_In;

        playerData.number_of_times_hit_goomba = number_of_times_hit_goomba;
        playerData.number_of_times_hit_small_bird = number_of_times_hit_small_bird;
        playerData.number_of_times_hit_bombs = number_of_times_hit_bombs;
        playerData.number_of_times_got_on_fire = number_of_times_got_on_fire;
        playerData.number_of_times_hit_ground_spikes = number_of_times_hit_ground_spikes;
        playerData.goomba_bonus_bounce = goomba_bonus_bounce;
        playerData.bombs_bonus_bounce = bombs_bonus_bounce;
        playerData.reached_space_achiv = reached_space_achiv;
        playerData.number_of_extra_unlocked_chars = number_of_extra_unlocked_chars;
        playerData.Got_Distance_5km_Achiv = Got_Distance_5km_Achiv;
        
        //guns
        playerData.selectedGun = selectedGun;
        playerData.boughtGun = boughtGun;
        playerData.gunScrollerXpos = gunScrollerXpos;
        //cannons
        playerData.cannonSelected = cannonSelected;
        playerData.cannonScrollerXpos = cannonScrollerXpos;
        playerData.boughtCannon = boughtCannon;
        //goodies
        playerData.goodiesScrollerXpos = goodiesScrollerXpos;
        playerData.boughtGoodies = boughtGoodies;

        playerData.goodie1BTNSelected = goodie1BTNSelected;
        playerData.goodie2BTNSelected = goodie2BTNSelected;
        playerData.goodie3BTNSelected = goodie3BTNSelected;
        playerData.goodie4BTNSelected = goodie4BTNSelected;

        playerData.number_of_nukes_owned = number_of_nukes_owned;
        playerData.number_of_times_showed_star_on_gameover_screen_tnx_to_nuke = number_of_times_showed_star_on_gameover_screen_tnx_to_nuke;
        playerData.music_activated = music_activated;


        playerData.shop_explained_goodies_player_clicked_ok = shop_explained_goodies_player_clicked_ok;
        playerData.char_shop_explained_player_clicked_ok = char_shop_explained_player_clicked_ok;
        playerData.bow_arrow_explained_player_clicked_ok = bow_arrow_explained_player_clicked_ok;
        playerData.youve_collected_100_shells_explained = youve_collected_100_shells_explained;
        playerData.first_shoot_explained = first_shoot_explained;
        playerData.has_said_to_get_your_free_cash_booster = has_said_to_get_your_free_cash_booster;
        playerData.how_many_times_has_asked_to_review_game = how_many_times_has_asked_to_review_game;
        playerData.how_many_times_has_gives_a_25_shells_present = how_many_times_has_gives_a_25_shells_present;

        playerData.bought_cashbooster_waiting_to_start_counter = bought_cashbooster_waiting_to_start_counter;
        playerData.bought_cashbooster_which_one_time = bought_cashbooster_which_one_time;
        playerData.bought_cashbooster_which_one_percentage = bought_cashbooster_which_one_percentage;
        playerData.cash_booster_has_been_activated = cash_booster_has_been_activated;
        playerData.cash_booster_remaining_time = cash_booster_remaining_time;
        playerData.total_cash_booster_profit = total_cash_booster_profit;
        playerData.has_1_free_cash_boost = has_1_free_cash_boost;

        playerData.num_specialoffer_has_been_showed_in_this_game = num_specialoffer_has_been_showed_in_this_game;

        playerData.remember_current_date = remember_current_date;


        // Serializes the whole snapshot in one call; closing afterwards flushes the data and
        // releases the file so Load can open it.
        bf.Serialize(file, playerData);
        file.Close();
    }


    /// <summary>
    /// Restores progress written by Save. With a file present, every field is overwritten from it.
    /// Without one, Clear_Info builds a new save a few frames later, so code that runs right after
    /// Load on a first launch still sees default field values.
    /// </summary>
    public void Load()
    {
        if (File.Exists(Application.persistentDataPath + "/playerInfo.dat"))
        {
            Debug.Log("Loaded Save");
            BinaryFormatter bf = new BinaryFormatter();
            FileStream file = File.Open(Application.persistentDataPath + "/playerInfo.dat", FileMode.Open);
            PlayerData playerData;
            // The finally closes the file even if deserialization throws; the exception itself is
            // not caught, and no field has been changed at that point.
            try { playerData = (PlayerData)bf.Deserialize(file); }
            finally { file.Close(); }

            total_grinding_time = playerData.total_grinding_time;
            distanceRecord = playerData.distanceRecord;
            distanceRecord_daily = playerData.distanceRecord_daily;
            language = playerData.language;
            hasPickedDifferentLanguage = playerData.hasPickedDifferentLanguage;
            playerGold = playerData.playerGold;
            playerShells = playerData.playerShells;
            unitSelected = playerData.unitSelected;
            // The ownership lists come straight from the file and may be shorter than the current
            // shop if items were added since; Update_Bought_Lists pads such lists.
            boughtCharacter = playerData.boughtCharacter;
            characterScrollerXpos = playerData.characterScrollerXpos;
            select_random_unit_enabled = playerData.select_random_unit_enabled;
            Auto_Sign_In = playerData.Auto_Sign_In;


            number_of_times_hit_goomba = playerData.number_of_times_hit_goomba;
            number_of_times_hit_small_bird = playerData.number_of_times_hit_small_bird;
            number_of_times_hit_bombs = playerData.number_of_times_hit_bombs;
            number_of_times_got_on_fire = playerData.number_of_times_got_on_fire;
            number_of_times_hit_ground_spikes = playerData.number_of_times_hit_ground_spikes;
            goomba_bonus_bounce = playerData.goomba_bonus_bounce;
            bombs_bonus_bounce = playerData.bombs_bonus_bounce;
            reached_space_achiv = playerData.reached_space_achiv;
            number_of_extra_unlocked_chars = playerData.number_of_extra_unlocked_chars;
            Got_Distance_5km_Achiv = playerData.Got_Distance_5km_Achiv;
       


            //guns
            selectedGun = playerData.selectedGun;
            boughtGun = playerData.boughtGun;
            gunScrollerXpos = playerData.gunScrollerXpos;
            //cannons
            cannonSelected = playerData.cannonSelected;
            cannonScrollerXpos = playerData.cannonScrollerXpos;
            boughtCannon = playerData.boughtCannon;
            //goodies
            goodiesScrollerXpos = playerData.goodiesScrollerXpos;
            boughtGoodies = playerData.boughtGoodies;

            goodie1BTNSelected = playerData.goodie1BTNSelected;
            goodie2BTNSelected = playerData.goodie2BTNSelected;
            goodie3BTNSelected = playerData.goodie3BTNSelected;
            goodie4BTNSelected = playerData.goodie4BTNSelected;

            number_of_nukes_owned = playerData.number_of_nukes_owned;
            number_of_times_showed_star_on_gameover_screen_tnx_to_nuke = playerData.number_of_times_showed_star_on_gameover_screen_tnx_to_nuke;
            music_activated = playerData.music_activated;

            shop_explained_goodies_player_clicked_ok = playerData.shop_explained_goodies_player_clicked_ok;
            char_shop_explained_player_clicked_ok = playerData.char_shop_explained_player_clicked_ok;
            bow_arrow_explained_player_clicked_ok = playerData.bow_arrow_explained_player_clicked_ok;
            youve_collected_100_shells_explained = playerData.youve_collected_100_shells_explained;
            first_shoot_explained = playerData.first_shoot_explained;
            has_said_to_get_your_free_cash_booster = playerData.has_said_to_get_your_free_cash_booster;
            how_many_times_has_asked_to_review_game = playerData.how_many_times_has_asked_to_review_game;
            how_many_times_has_gives_a_25_shells_present = playerData.how_many_times_has_gives_a_25_shells_present;

            bought_cashbooster_waiting_to_start_counter = playerData.bought_cashbooster_waiting_to_start_counter;
            bought_cashbooster_which_one_time = playerData.bought_cashbooster_which_one_time;
            bought_cashbooster_which_one_percentage = playerData.bought_cashbooster_which_one_percentage;
            cash_booster_has_been_activated = playerData.cash_booster_has_been_activated;
            cash_booster_remaining_time = playerData.cash_booster_remaining_time;
            total_cash_booster_profit = playerData.total_cash_booster_profit;
            has_1_free_cash_boost = playerData.has_1_free_cash_boost;

            num_specialoffer_has_been_showed_in_this_game = playerData.num_specialoffer_has_been_showed_in_this_game;

            remember_current_date = playerData.remember_current_date;

        }
        else
        {
            Clear_Info();
        }
    }
    #endregion
    #region language helper
    /// <summary>
    /// Returns a word's text in the current language through a two-step lookup, first by language
    /// and then by word. Both keys must exist in structureOfLanguages for it to succeed.
    /// </summary>
    public static string TranslateWord(Word w)
    {
        return structureOfLanguages[language][w];
    }
    #endregion


    /// <summary>
    /// Sets the game language from the device language, unless the player has already picked one in
    /// the options. Each supported system language sets the matching Language value and sends a
    /// GameAnalytics design event tagged Auto. An unsupported system language changes nothing and
    /// sends no event, so the current or saved language stays.
    /// </summary>
    void SetLanguageBasedOnSystemLanguage()
    {
        if (!hasPickedDifferentLanguage)//don't switch for people who used the options to switch
        {

            if (Application.systemLanguage == SystemLanguage.English)
            {
                GameInfoController.language = GameInfoController.Language.English;
                Debug.Log("autoset language");

                GameAnalytics.NewDesignEvent("Language:English (Auto)");//get data on how many prefer certain lanaguesg
            }
            else if (Application.systemLanguage == SystemLanguage.French)
            {
                GameInfoController.language = GameInfoController.Language.French;
                Debug.Log("autoset language");
                GameAnalytics.NewDesignEvent("Language:French (Auto)");
            }
            else if (Application.systemLanguage == SystemLanguage.German)
            {
                GameInfoController.language = GameInfoController.Language.German;
                Debug.Log("autoset language");
                GameAnalytics.NewDesignEvent("Language:German (Auto)");
            }
            else if (Application.systemLanguage == SystemLanguage.Italian)
            {
                GameInfoController.language = GameInfoController.Language.Italian;
                Debug.Log("autoset language");
                GameAnalytics.NewDesignEvent("Language:Italian (Auto)");
            }
            else if (Application.systemLanguage == SystemLanguage.Spanish)
            {
                GameInfoController.language = GameInfoController.Language.Spanish;
                Debug.Log("autoset language");
                GameAnalytics.NewDesignEvent("Language:Spanish (Auto)");
            }
            else if (Application.systemLanguage == SystemLanguage.Portuguese)
            {
                GameInfoController.language = GameInfoController.Language.Portuguese;
                Debug.Log("autoset language");
                GameAnalytics.NewDesignEvent("Language:Portuguese (Auto)");
            }
            else if (Application.systemLanguage == SystemLanguage.Japanese)
            {
                GameInfoController.language = GameInfoController.Language.Japanese;
                Debug.Log("autoset language");
                GameAnalytics.NewDesignEvent("Language:Japanese (Auto)");
            }
            else if (Application.systemLanguage == SystemLanguage.Korean)
            {
                GameInfoController.language = GameInfoController.Language.Korean;
                Debug.Log("autoset language");
                GameAnalytics.NewDesignEvent("Language:Korean (Auto)");
            }
            else if (Application.systemLanguage == SystemLanguage.Russian)
            {
                GameInfoController.language = GameInfoController.Language.Russian;
                Debug.Log("autoset language");
                GameAnalytics.NewDesignEvent("Language:Russian (Auto)");
            }
            else if (Application.systemLanguage == SystemLanguage.Arabic)
            {
                GameInfoController.language = GameInfoController.Language.Arabic;
                Debug.Log("autoset language");
                GameAnalytics.NewDesignEvent("Language:Arabic (Auto)");
            }
            else if (Application.systemLanguage == SystemLanguage.ChineseTraditional)
            {
                // Traditional and Simplified Chinese are matched separately; the plain
                // SystemLanguage.Chinese value matches no branch.
                GameInfoController.language = GameInfoController.Language.Chinese_Trd;
                Debug.Log("autoset chinese trd language");
                GameAnalytics.NewDesignEvent("Language:ChineseTraditional (Auto)");
            }
            else if (Application.systemLanguage == SystemLanguage.ChineseSimplified)
            {
                GameInfoController.language = GameInfoController.Language.Chinese_Sim;
                Debug.Log("autoset chinese sim language");
                GameAnalytics.NewDesignEvent("Language:ChineseSimplified (Auto)");
            }
            else if (Application.systemLanguage == SystemLanguage.Thai)
            {
                GameInfoController.language = GameInfoController.Language.Thai;
                Debug.Log("autoset thai language");
                GameAnalytics.NewDesignEvent("Language:Thai (Auto)");
            }
            else if (Application.systemLanguage == SystemLanguage.Indonesian)
            {
                GameInfoController.language = GameInfoController.Language.Indonesian;
                Debug.Log("autoset Indonesian language");
                GameAnalytics.NewDesignEvent("Language:Indonesian (Auto)");
            }
            else if (Application.systemLanguage == SystemLanguage.Turkish)
            {
                GameInfoController.language = GameInfoController.Language.Turkish;
                Debug.Log("autoset Turkish language");
                GameAnalytics.NewDesignEvent("Language:Turkish (Auto)");
            }
            //languages added, new language inputs go here
        }
    }
    #endregion
}
