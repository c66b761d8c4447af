/*
 * Links the game's saved state to Google Play Games through Unity's Social API. Awake keeps one
 * static instance and activates the Play Games platform. Sign_In authenticates and then runs any
 * action that was waiting for login, and the many Achiv methods report unlocks and leaderboard
 * scores. All the reporting methods read the shared GameInfoController held in cc, and most do
 * nothing unless cc.Logged_In is true, which Sign_In sets. Some success callbacks write rewards or
 * flags back into cc and call cc.Save, so that saved progress changes only once the platform
 * confirms the report.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;

public class Social_Controller : MonoBehaviour
{
    /// <summary>
    /// Static handle to the kept instance; other scripts reach this controller through it after
    /// Awake has run.
    /// </summary>
    public static Social_Controller control;

    /// <summary>
    /// Shared game state, assigned only in the Awake call that claims the static slot.
    /// </summary>
    GameInfoController cc;

    private void Awake()
    {
        //This if/else code is making sure we only have ONE Social_Controller
        if (control == null)
        {
            control = this;
            // Reads GameInfoController.control at this moment, so that controller must have set
            // its static first; otherwise cc stays null and the first cc access in any method
            // below throws.
            cc = GameInfoController.control;
        }
        else if (control != this)
        {
            // Keeps the first instance and removes every later copy's whole GameObject, other
            // components included.
            Destroy(gameObject);
        }

        // Runs on each Awake, even for a copy just queued for Destroy, because Unity carries out
        // the destroy later in the frame.
        PlayGamesPlatform.Activate();
    }

    public void Sign_In()
    {
        print("clicked sign in");

        // Authenticate is asynchronous: this lambda runs later, so code after Sign_In returns
        // can't assume the user is signed in yet.
        Social.localUser.Authenticate((bool success) => {
            // handle success or failure
            
            if (success)
            {
                print("google logged in");

                // Both flags are set and saved together on success; the failure branch below
                // clears them but does not call Save.
                cc.Auto_Sign_In = true;
                cc.Logged_In = true;
                cc.Save();

                cc.GUIScriptRef.settingsScript.SetWords();

                //if we already reached gameover screen, then upload the score right away.
                if (cc.GUIScriptRef.gameOverWindow.activeSelf == true)
                {
                    // Upload_Score checks Logged_In, which is why it runs only after the flag is
                    // set above.
                    Upload_Score();
                }

                //if we wanted to go to leaderboard or achiv screen OFFLINE, but we couldn't because we were not logged in
                //then go to achivs or leaderboard screen after logging in.
                if (cc.gameOverScriptRef.has_clicked_leaderboard_or_achivs_but_was_not_logged_in == 1)
                {
                    Show_Leaderboard();
                    cc.gameOverScriptRef.has_clicked_leaderboard_or_achivs_but_was_not_logged_in = -1;
                }
                else if(cc.gameOverScriptRef.has_clicked_leaderboard_or_achivs_but_was_not_logged_in == 2)
                {
                    Show_Achivs();
                    cc.gameOverScriptRef.has_clicked_leaderboard_or_achivs_but_was_not_logged_in = -1;
                }


                // Runs on every successful sign-in, after any pending screen has been opened.
                cc.gameOverScriptRef.Check_Achiv_And_Leaderboard_Button_Colors();
            }
            else
            {
                print("google fail log in");

                // Only the in-memory values change here; whatever was saved before stays on disk
                // until something else calls Save.
                cc.Auto_Sign_In = false;
                cc.Logged_In = false;

            }
        });
    }

    public void Sign_Out()
    {
        // Signs out of Play Games only; cc.Logged_In and cc.Auto_Sign_In keep their current
        // values.
        PlayGamesPlatform.Instance.SignOut();
    }

    public void Upload_Score()
    {
        // Nothing is sent or queued while signed out. A later sign-in uploads again only if the
        // game-over window is open at that moment.
        if (cc.Logged_In == true)
        {

            //1. Score Leaderboard
            Social.ReportScore((int)cc.distanceRecord, google_leaderboard_id, (bool success) =>
            {
            });

            //Tier one leaderboard
            //only submit score to tier one leaderboard if they did not use any items or toolboxes
            if (GameInfoController.control.selectedGun == 1 && GameInfoController.control.cannonSelected == 4 && GameInfoController.control.goodie1BTNSelected == 0 && GameInfoController.control.goodie2BTNSelected == 11 && GameInfoController.control.goodie4BTNSelected == 2 && GameInfoController.control.how_many_times_has_used_nukes_in_current_launch <= 0)
            {
                // This score is the unit's current x position plus distanceOffsetter90000, cast to
                // int after the sum, not distanceRecord: x = 500.7 with an offset of 1000 sends
                // 1500.
                Social.ReportScore((int)(GameInfoController.control.unit.transform.position.x + GameInfoController.control.distanceOffsetter90000), "LEADERBOARD_ID_TIER_ONE", (bool success) =>
                {
                });
                print("submit score to tier 1 leaderboard too!");
            }


            //2. Gold Leaderboard
            if(GameInfoController.control.playerGold > 1000)
            {
                Social.ReportScore(cc.playerGold, "LEADERBOARD_ID_GOLD", (bool success) =>
                {
                });
            }
        }
    }

    public void Show_Leaderboard()
    {
        //Score Leaderboard
        Social.ShowLeaderboardUI();

    }
    public void Show_Achivs()
    {
        Social.ShowAchievementsUI();
    }



    //goomba achivs
    public void Check_Goomba_Achiv()
    {
        // Each tier is tested on its own, so a count of 60 reports the 50, 25, 10 and 1
        // achievements in one call, and every later call reports them again.
        if (cc.Logged_In == true)
        {
            if (cc.number_of_times_hit_goomba >= 100)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_GOOMBA_100", 100f, (bool success) =>
                {
                    // The < test means the bonus only rises. Whatever order the tier callbacks
                    // arrive in, a lower tier can't replace 1.4 with 1.1.
                    if(success == true && cc.goomba_bonus_bounce < 1.4f){ cc.goomba_bonus_bounce = 1.4f; cc.Save(); }
                });
            }

            if (cc.number_of_times_hit_goomba >= 50)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_GOOMBA_50", 100f, (bool success) =>
                {
                    if (success == true && cc.goomba_bonus_bounce < 1.3f) { cc.goomba_bonus_bounce = 1.3f; cc.Save(); }
                });
            }

            if (cc.number_of_times_hit_goomba >= 25)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_GOOMBA_25", 100f, (bool success) =>
                {
                    if (success == true && cc.goomba_bonus_bounce < 1.2f) { cc.goomba_bonus_bounce = 1.2f; cc.Save(); }
                });
            }

            if (cc.number_of_times_hit_goomba >= 10)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_GOOMBA_10", 100f, (bool success) =>
                {
                    if (success == true && cc.goomba_bonus_bounce < 1.1f) { cc.goomba_bonus_bounce = 1.1f; cc.Save(); }
                });
            }

            if (cc.number_of_times_hit_goomba >= 1)
            {
                // The lowest tier gives no bounce bonus.
                Social.ReportProgress("ACHIEVEMENT_ID_GOOMBA_1", 100f, (bool success) =>
                {
                });
            }
        }
    }


    //fire guy achiv
    public void Fire_Guy_Achiv()
    {
        // Achievements that fire on a single event test nothing but login, so the caller must
        // invoke this only once the event has happened. A progress of 100 reports the achievement
        // as fully complete.
        if (cc.Logged_In == true)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_FIRE_GUY", 100f, (bool success) =>
            {
            });
        }
    }

    //sun guy achiv
    public void Sun_Guy_Achiv()
    {
        if (cc.Logged_In == true)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_SUN_GUY", 100f, (bool success) =>
            {
            });
        }
    }


    public void Check_Number_of_Fires_Achiv()
    {
        if (cc.Logged_In == true)
        {

            // Same independent-tier pattern as the goomba check, but no tier gives a reward.
            if (cc.number_of_times_got_on_fire >= 50)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_FIRES_50", 100f, (bool success) =>
                {
                });
            }


            if (cc.number_of_times_got_on_fire >= 25)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_FIRES_25", 100f, (bool success) =>
                {
                });
            }

            if (cc.number_of_times_got_on_fire >= 10)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_FIRES_10", 100f, (bool success) =>
                {
                });
            }
        }
    }

    //big bomb
    public void Big_Bomb_Achiv()
    {
        if (cc.Logged_In == true)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_BIG_BOMB", 100f, (bool success) =>
            {
            });
        }
    }
    public void Check_Number_of_Bombs_Hit_Achiv()
    {
        if (cc.Logged_In == true)
        {

            // Same pattern as the goomba tiers with larger steps: 100 hits give 1.6, 50 give 1.3
            // and 20 give 1.1, and the < guard keeps the highest value granted.
            if (cc.number_of_times_hit_bombs >= 100)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_BOMBS_100", 100f, (bool success) =>
                {
                    if (success == true && cc.bombs_bonus_bounce < 1.6f) { cc.bombs_bonus_bounce = 1.6f; cc.Save(); }
                });
            }


            if (cc.number_of_times_hit_bombs >= 50)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_BOMBS_50", 100f, (bool success) =>
                {
                    if (success == true && cc.bombs_bonus_bounce < 1.3f) { cc.bombs_bonus_bounce = 1.3f; cc.Save(); }
                });
            }

            if (cc.number_of_times_hit_bombs >= 20)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_BOMBS_20", 100f, (bool success) =>
                {
                    if (success == true && cc.bombs_bonus_bounce < 1.1f) { cc.bombs_bonus_bounce = 1.1f; cc.Save(); }
                });
            }
        }
    }



    //spikey achiv
    public void Spikes_Achiv()
    {
        if (cc.Logged_In == true)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_SPIKES", 100f, (bool success) =>
            {
            });
        }
    }
    //spike wall achiv
    public void Spike_Wall_Achiv()
    {
        if (cc.Logged_In == true)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_SPIKE_WALL", 100f, (bool success) =>
            {
            });
        }
    }
    //flying spike achiv
    public void Flying_Spike_Achiv()
    {
        if (cc.Logged_In == true)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_FLYING_SPIKE", 100f, (bool success) =>
            {
            });
        }
    }
    public void Check_Number_of_Spikes_Hit_Achiv()
    {
        if (cc.Logged_In == true)
        {
            // Uses equality, so this reports only on a call made while the count is exactly 20; a
            // call at 19 or 21 sends nothing.
            if(cc.number_of_times_hit_ground_spikes == 20)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_SPIKES_HIT", 100f, (bool success) =>
                {
                });
            }
        }
    }


    //uzi dog
    public void Uzi_Dog_Achiv()
    {
        if (cc.Logged_In == true)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_UZI_DOG", 100f, (bool success) =>
            {
            });
        }
    }


    public void Height_Helicopter_Achiv()
    {
        if (cc.Logged_In == true)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_HEIGHT_HELICOPTER", 100f, (bool success) =>
            {
            });
        }
    }
    public void Height_Jet_Achiv()
    {
        if (cc.Logged_In == true)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_HEIGHT_JET", 100f, (bool success) =>
            {
            });
        }
    }
    public void Height_Space_Rocket_Achiv()
    {
        if (cc.Logged_In == true)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_HEIGHT_SPACE_ROCKET", 100f, (bool success) =>
            {
                // reached_space_achiv is set only after the platform confirms the unlock, and it
                // is saved straight away.
                if(success == true)
                {
                    cc.reached_space_achiv = true;
                    cc.Save();
                }

            });
        }
    }


    public void Distance_5km_Achiv()
    {
        if (cc.Logged_In == true)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_DISTANCE_5KM", 100f, (bool success) =>
            {
                // Got_Distance_5km_Achiv makes the 50-shell reward one-time: a later successful
                // report finds the flag true and adds nothing. The flag and the shells are saved
                // in one call.
                if (success == true && cc.Got_Distance_5km_Achiv == false)
                {
                    cc.playerShells += 50;
                    cc.Got_Distance_5km_Achiv = true;
                    cc.Save();
                }
            });
        }
    }
    public void Distance_10km_Achiv()
    {
        if (cc.Logged_In == true)
        {
            // The higher distance tiers only report the unlock; unlike 5 km, none of them grants
            // shells.
            Social.ReportProgress("ACHIEVEMENT_ID_DISTANCE_10KM", 100f, (bool success) =>
            {

            });
        }
    }
    public void Distance_20km_Achiv()
    {
        if (cc.Logged_In == true)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_DISTANCE_20KM", 100f, (bool success) =>
            {

            });
        }
    }
    public void Distance_50km_Achiv()
    {
        if (cc.Logged_In == true)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_DISTANCE_50KM", 100f, (bool success) =>
            {

            });
        }
    }
    public void Distance_100km_Achiv()
    {
        if (cc.Logged_In == true)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_DISTANCE_100KM", 100f, (bool success) =>
            {

            });
        }
    }

    public void Distance_500km_Achiv()
    {
        if (cc.Logged_In == true)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_DISTANCE_500KM", 100f, (bool success) =>
            {

            });
        }
    }

    public void Distance_1000km_Achiv()
    {
        if (cc.Logged_In == true)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_DISTANCE_1000KM", 100f, (bool success) =>
            {

            });
        }
    }






    //small bird achiv
    public void Small_Bird_Achiv()
    {
        if (cc.Logged_In == true)
        {
            // Tested in ascending order here, unlike the goomba tiers, but each test still stands
            // alone, so 120 hits report both tiers.
            if(cc.number_of_times_hit_small_bird >= 25)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_SMALL_BIRD_25", 100f, (bool success) =>
                {
                });
            }

            if (cc.number_of_times_hit_small_bird >= 100)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_SMALL_BIRD_100", 100f, (bool success) =>
                {
                });
            }
        }
    }
    //big bird achiv
    public void Big_Bird_Achiv()
    {
        if (cc.Logged_In == true)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_BIG_BIRD", 100f, (bool success) =>
            {
            });
        }
    }

    //potato_13 achiv
    public void Potato_Head_Achiv()
    {
        if (cc.Logged_In == true)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_POTATO_HEAD", 100f, (bool success) =>
            {
            });
        }
    }

    //banana achiv
    public void Banana_Achiv()
    {
        if (cc.Logged_In == true)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_BANANA", 100f, (bool success) =>
            {
            });
        }
    }

    //chainsaw achiv
    public void Chainsaw_Achiv()
    {
        if (cc.Logged_In == true)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_CHAINSAW", 100f, (bool success) =>
            {
            });
        }
    }

    //jeep achiv
    public void Jeep_Achiv()
    {
        if (cc.Logged_In == true)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_JEEP", 100f, (bool success) =>
            {
            });
        }
    }

    //UFO achiv
    public void UFO_Achiv()
    {
        if (cc.Logged_In == true)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_UFO", 100f, (bool success) =>
            {
            });
        }
    }

    //time spent in game achivements
    public void Time_Spent_in_Game_1_Achiv()
    {
        if (cc.Logged_In == true)
        {
            // The three time tiers are separate methods with no threshold test of their own; the
            // caller decides when each is earned.
            Social.ReportProgress("ACHIEVEMENT_ID_TIME_SPENT_1", 100f, (bool success) =>
            {
            });
        }
    }
    //time spent in game achivements
    public void Time_Spent_in_Game_2_Achiv()
    {
        if (cc.Logged_In == true)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_TIME_SPENT_2", 100f, (bool success) =>
            {
            });
        }
    }
    //time spent in game achivements
    public void Time_Spent_in_Game_3_Achiv()
    {
        if (cc.Logged_In == true)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_TIME_SPENT_3", 100f, (bool success) =>
            {
            });
        }
    }

    //die in space achiv
    public void Die_In_Space_Achiv()
    {
        if (cc.Logged_In == true)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_DIE_IN_SPACE", 100f, (bool success) =>
            {
            });
        }
    }

    //meteorite achiv
    public void Meteorite_Achiv()
    {
        if (cc.Logged_In == true)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_METEORITE", 100f, (bool success) =>
            {
            });
        }
    }

    //aeroplane achiv
    public void Aeroplane_Achiv()
    {
        if (cc.Logged_In == true)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_AEROPLANE", 100f, (bool success) =>
            {
            });
        }
    }

    //squasher achiv
    public void Squasher_Achiv()
    {
        if (cc.Logged_In == true)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_SQUASHER", 100f, (bool success) =>
            {
            });
        }
    }

    public void Whale_100_Power_Achiv()
    {
        if (cc.Logged_In == true)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_WHALE_100_POWER", 100f, (bool success) =>
            {
            });
        }
    }

    //kogu achiv
    public void Kogu_Achiv()
    {
        if (cc.Logged_In == true)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_KOGU", 100f, (bool success) =>
            {
            });
        }
    }


    //destroy tank achiv
    public void Destroy_Tank_Achiv()
    {
        if (cc.Logged_In == true)
        {
             Social.ReportProgress("ACHIEVEMENT_ID_DESTROY_TANK", 100f, (bool success) =>
            {
            });
        }
    }

    //black baron achiv
    public void Black_Baron_Achiv()
    {
        if (cc.Logged_In == true)
        {
             Social.ReportProgress("ACHIEVEMENT_ID_BLACK_BARON", 100f, (bool success) =>
            {
            });
        }
    }

    //unlock some chars achiv
    public void Unlock_Some_Chars_Achiv()
    {
        if (cc.Logged_In == true)
        {

            // A count of 7 reports the 5 and 1 tiers but not 15.
            if (cc.number_of_extra_unlocked_chars >= 15)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_UNLOCK_CHARS_15", 100f, (bool success) =>
                {
                });
            }


            if (cc.number_of_extra_unlocked_chars >= 5)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_UNLOCK_CHARS_5", 100f, (bool success) =>
                {
                });
            }

            if (cc.number_of_extra_unlocked_chars >= 1)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_UNLOCK_CHARS_1", 100f, (bool success) =>
                {
                });
            }
        }
    }

    //use bow achiv
    public void Use_Bow_Achiv()
    {
        if (cc.Logged_In == true)
        {
             Social.ReportProgress("ACHIEVEMENT_ID_USE_BOW", 100f, (bool success) =>
            {
            });
        }
    }

    public void Three_Enemies_On_Arrow_Achiv()
    {
        if (cc.Logged_In == true)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_THREE_ENEMIES_ON_ARROW", 100f, (bool success) =>
            {
            });
        }
    }
    
    public void Nice_Shot_Achiv()
    {
        if (cc.Logged_In == true)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_NICE_SHOT", 100f, (bool success) =>
            {
            });
        }
    }

    public void Perfect_Cannon_Shot_Achiv()
    {
        if (cc.Logged_In == true)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_PERFECT_CANNON_SHOT", 100f, (bool success) =>
            {
            });
        }
    }


    public void Use_Nuke_Achiv()
    {
        if (cc.Logged_In == true)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_USE_NUKE", 100f, (bool success) =>
            {
            });
        }
    }


    public void Dark_Knign_Rescue_Achiv()
    {
        if (cc.Logged_In == true)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_DARK_KNIGHT_RESCUE", 100f, (bool success) =>
            {
            });
        }
    }

    public void First_Jetpack_Achiv()
    {
        if (cc.Logged_In == true)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_FIRST_JETPACK", 100f, (bool success) =>
            {
            });
        }
    }


    public void Use_Matches_Achiv()
    {
        if (cc.Logged_In == true)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_USE_MATCHES", 100f, (bool success) =>
            {
            });
        }
    }


    public void Hit_Diamond_Achiv()
    {
        if (cc.Logged_In == true)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_HIT_DIAMOND", 100f, (bool success) =>
            {
            });
        }
    }

    public void Use_Giant_Slingshot_Achiv()
    {
        if (cc.Logged_In == true)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_USE_GIANT_SLINGSHOT", 100f, (bool success) =>
            {
            });
        }
    }



    static ILeaderboard my_apple_leaderboard;
    /// <summary>
    /// Score leaderboard id used by the first report in Upload_Score; the tier-one and gold ids are
    /// written inline there instead.
    /// </summary>
    string google_leaderboard_id = "LEADERBOARD_ID_SCORE";



}
