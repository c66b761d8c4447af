/*
 * Automated play-testing and quit-time analytics for the level controller, reading and writing
 * shared state through cc and the scripts it references. Two coroutines restart themselves instead
 * of looping. One keeps the unit aiming at a fixed point and spends the selected shield goodie
 * every fixed step. The other shows game over, spends goodies at random while the unit falls, and
 * then restarts the game or shows a grinding result, depending on
 * cc.automatic_cash_collecting_type. On quit, the session length and the selected gun and cannon
 * are sent as GameAnalytics design events.
 */
using UnityEngine;
using System.Collections;
using GameAnalyticsSDK;

public partial class GameLevelController : MonoBehaviour
{
    //Used for testing and balancing
    public IEnumerator Automatic_Jetpack_Testing()
    {
        // A null spearArrowRef takes the per-fixed-step path; otherwise the routine rechecks every
        // 2 seconds until it is null.
        if (cc.unitScriptRef.spearArrowRef == null)
        {
            // Once gameOver is true, nothing here starts a new coroutine, so the jetpack loop ends
            // for good.
            if (!cc.gameOver)
            {
                //Shield goodie
                if (cc.GUIScriptRef.goodie1Lifes >= 1)
                {
                    // Only selections 0, 7, 8, 9 and 10 spend a shield goodie; any other value
                    // skips the call but still turns on automatic aiming below.
                    if (cc.goodie1BTNSelected == 0)
                    {
                        cc.GUIScriptRef.ClickedUseGoodie(0, 1);
                    }
                    else if (cc.goodie1BTNSelected == 7)
                    {
                        cc.GUIScriptRef.ClickedUseGoodie(7, 1);
                    }
                    else if (cc.goodie1BTNSelected == 8)
                    {
                        cc.GUIScriptRef.ClickedUseGoodie(8, 1);
                    }
                    else if (cc.goodie1BTNSelected == 9)
                    {
                        cc.GUIScriptRef.ClickedUseGoodie(9, 1);
                    }
                    else if (cc.goodie1BTNSelected == 10)
                    {
                        cc.GUIScriptRef.ClickedUseGoodie(10, 1);
                    }
                    // Nothing in this file clears this flag, so aiming keeps running after the
                    // shield lives are gone.
                    automatic_aiming_for_jetpack_enabled = true;
                }
                if (automatic_aiming_for_jetpack_enabled)
                {
                    cc.unitScriptRef.controlling = true;
                    // The aim point is always 3 units right and 2 up from the unit, e.g. a unit at
                    // (1, 1) aims at (4, 3).
                    cc.unitScriptRef.mousePos = new Vector2(cc.unitScriptRef.transform.position.x + 3f, cc.unitScriptRef.transform.position.y + 2f);
                    cc.unitScriptRef.mousePos.z = 0;
                    cc.unitScriptRef.lr.enabled = true;
                    // The negative, time-based offset scrolls the line texture at 2 units per
                    // second, which makes the aim line look animated.
                    cc.unitScriptRef.lr.material.SetTextureOffset("_MainTex", new Vector2(-Time.timeSinceLevelLoad * 2, 0));
                    // Vector2.Distance ignores z, so the fixed (3, 2) offset always gives about
                    // 3.61, and the texture repeats about once per world unit along the line.
                    float dist = Vector2.Distance(cc.unitScriptRef.mousePos, cc.unitScriptRef.transform.position);
                    cc.unitScriptRef.lr.material.SetTextureScale("_MainTex", new Vector2(dist, 1));
                    // Both line ends share z -1.9, so the line is drawn in one depth plane.
                    cc.unitScriptRef.lr.SetPosition(0, new Vector3(cc.unitScriptRef.transform.position.x, cc.unitScriptRef.transform.position.y, -1.9f));
                    cc.unitScriptRef.lr.SetPosition(1, new Vector3(cc.unitScriptRef.mousePos.x, cc.unitScriptRef.mousePos.y, -1.9f));
                    clickCircle.SetActive(true);
                    // The circle sits one unit nearer the camera than the unit, so it shows on top
                    // of it.
                    clickCircle.transform.position = new Vector3(cc.unitScriptRef.mousePos.x, cc.unitScriptRef.mousePos.y, cc.unitScriptRef.transform.position.z - 1);
                }

                yield return new WaitForFixedUpdate();
                // Each pass starts a fresh coroutine and the current one ends, so only one chain
                // runs as long as this is started once.
                StartCoroutine(Automatic_Jetpack_Testing());
            }
        }
        else
        {
            //catapult is aiming
            yield return new WaitForSeconds(2f);

            StartCoroutine(Automatic_Jetpack_Testing());
        }

    }
    /// <summary>
    /// Runs about once a second until the debug text is shown, which ends the chain.
    /// </summary>
    public IEnumerator Automatic_Cash_Collector()
    {
        //Show game over automatically
        if ((cc.gameOver || cc.unitScriptRef.dead) && !cc.gameOverScriptRef.gameObject.activeSelf)
        {
            // The activeSelf check stops Show_GameOver from being called again on later passes
            // while the screen is already up.
            cc.Show_GameOver();
        }

        //Test max cash/min while balancing

        if (cc.GUIScriptRef.goodie4Lifes >= 1)
        {
            //About 10% chance to release goodie while dropping
            int randomiser = Random.Range(1, 100);

            // Random.Range with ints excludes the upper bound, so values are 1 to 99 and only 91
            // to 99 pass, which is 9 in 99, about 9%.
            if (randomiser > 90)
            {
                // Goodies are spent only while the unit is falling, that is, with negative
                // vertical velocity.
                if (cc.unitScriptRef.rb.velocity.y < 0)
                {

                    // Selections outside 1, 2, 3, 4 and 6 spend nothing even when this chance
                    // succeeds.
                    if (cc.goodie4BTNSelected == 1)
                    {
                        //Towel Throw Goodie
                        cc.GUIScriptRef.ClickedUseGoodie(1, 4);
                    }
                    else if (cc.goodie4BTNSelected == 6)
                    {
                        //Axe Goodie
                        cc.GUIScriptRef.ClickedUseGoodie(6, 4);
                    }
                    else if (cc.goodie4BTNSelected == 4)
                    {
                        //BVA Goodie
                        cc.GUIScriptRef.ClickedUseGoodie(4, 4);
                    }
                    else if (cc.goodie4BTNSelected == 3)
                    {
                        //Mana Goodie
                        cc.GUIScriptRef.ClickedUseGoodie(3, 4);
                    }
                    else if (cc.goodie4BTNSelected == 2)
                    {
                        //God Lightning Goodie
                        cc.GUIScriptRef.ClickedUseGoodie(2, 4);
                    }
                }
            }
        }
        //About 10% chance to release goodie while dropping (gold bag gift)
        if (cc.GUIScriptRef.goodie3Lifes >= 1)
        {
            // Drawn separately from the roll above, so both goodie types can fire in the same
            // pass.
            int randomiser = Random.Range(1, 100);

            if (randomiser > 90)
            {
                // Only selection 5 is used for this slot.
                if (cc.unitScriptRef.rb.velocity.y < 0 && cc.goodie3BTNSelected == 5)
                {
                    //Gold Bag Upgrades
                    cc.GUIScriptRef.ClickedUseGoodie(5, 3);
                }
            }
        }


        // This one-second wait paces the whole loop, including how often a restart can be
        // triggered.
        yield return new WaitForSeconds(1f);
        //Restarting game cycle until cash is in place we want
        if (cc.automatic_cash_collecting_type == 1)
        {
            // Nothing is restarted or reported while a shop is open.
            if(cc.shop_script_ref == null)
            {
                //Nothing purchasable appeared, restart the game for next level deaths
                if (cc.gameOverScriptRef.gameObject.activeSelf && !cc.gameOverScriptRef.smallstar_shop.GetComponent<Animator>().enabled)
                {
                    // A disabled shop-star animator on the game-over screen is taken to mean
                    // nothing purchasable appeared.
                    cc.GUIScriptRef.ClickRestartGame();
                }
                //Something appeared, get the cash you have at this point. cc.total_grinding_time = xx is how long it took
                else if (cc.gameOverScriptRef.gameObject.activeSelf && cc.gameOverScriptRef.smallstar_shop.GetComponent<Animator>().enabled && !cc.GUIScriptRef.debug_text.gameObject.activeSelf)
                {
                    // The remainder is padded to two digits, so an integer 125 seconds shows as
                    // 2:05.
                    cc.GUIScriptRef.debug_text.text = "Amount of time it took to grind until something purchasable appeared:\n" + string.Format("{0}:{1:00}", cc.total_grinding_time / 60, cc.total_grinding_time % 60);
                    cc.GUIScriptRef.debug_text.gameObject.SetActive(true);
                    // The timer is zeroed before Save, so the saved value starts the next
                    // measurement from zero.
                    cc.total_grinding_time = 0;
                    cc.Save();
                }
            }


        }
        //Automatic grinding for 5 minutes 
        else  if (cc.automatic_cash_collecting_type == 2)
        {
            if(cc.shop_script_ref == null)
            {
                //less than 5 mins and the player died, restart without resetting time for the 5 mins test
                if (cc.gameOverScriptRef.gameObject.activeSelf && cc.total_grinding_time < 300)
                {
                    cc.GUIScriptRef.ClickRestartGame();
                }
                //its been 5 mins, show the result
                else if (cc.gameOverScriptRef.gameObject.activeSelf && !cc.GUIScriptRef.debug_text.gameObject.activeSelf)
                {
                    // "n0" prints the cash with group separators and no decimals.
                    cc.GUIScriptRef.debug_text.text = "Amount of cash made in 5 minutes:\n$" + cc.total_cash_made_in_5_mins_testing.ToString("n0");
                    cc.GUIScriptRef.debug_text.gameObject.SetActive(true);
                    // Both counters are cleared before Save so the next five-minute run starts
                    // fresh.
                    cc.total_grinding_time = 0;//reset timer
                    cc.total_cash_made_in_5_mins_testing = 0;
                    cc.Save();
                }
            }

         
        }
        // A visible debug text stops the loop and leaves the result on screen.
        if (!cc.GUIScriptRef.debug_text.gameObject.activeSelf)
        {//Loop
            StartCoroutine(Automatic_Cash_Collector());
        }
    }
    private void OnApplicationQuit()
    {
        //Analytics

        //Note it kind of fails pretty bad at calculating time when pausing app or switching windows because its using realtimeSinceStartup! so it has the App Startup play time which wont change unless you start up the game again
        float sessionSeconds = Time.realtimeSinceStartup;
        // Rounds to the nearest 30 seconds, e.g. 100 s gives 3.33, then 3, then 90, which is
        // reported as 1:30.
        sessionSeconds /= 30f;
        sessionSeconds = Mathf.RoundToInt(sessionSeconds);
        sessionSeconds *= 30f;

        // The int casts give whole minutes and whole leftover seconds.
        GameAnalytics.NewDesignEvent("Quit game: Current session play time: " + string.Format("{0}:{1:00}", (int)sessionSeconds / 60, (int)sessionSeconds % 60)); 

        // Gun ids with no mapping below leave this empty, and the event is still sent.
        string gun_string = string.Empty;

        // The ids are matched one by one, not in numeric order.
        if(cc.selectedGun == 0)
        {
            gun_string = "slingshot";
        }
        else if (cc.selectedGun == 1)
        {
            gun_string = "revolver";
        }
        else if (cc.selectedGun == 2)
        {
            gun_string = "glock";
        }
        else if (cc.selectedGun == 5)
        {
            gun_string = "shotgun1";
        }
        else if (cc.selectedGun == 4)
        {
            gun_string = "rifle";
        }
        else if (cc.selectedGun == 3)
        {
            gun_string = "uzi";
        }
        else if (cc.selectedGun == 7)
        {
            gun_string = "desert eagle";
        }
        else if (cc.selectedGun == 10)
        {
            gun_string = "m4";
        }
        else if (cc.selectedGun == 8)
        {
            gun_string = "autoshotgun";
        }
        else if (cc.selectedGun == 11)
        {
            gun_string = ".50 cal";
        }
        else if (cc.selectedGun == 6)
        {
            gun_string = "ladygun";
        }
        else if (cc.selectedGun == 9)
        {
            gun_string = "ak47";
        }
        else if (cc.selectedGun == 12)
        {
            gun_string = "bazooka";
        }
        else if (cc.selectedGun == 13)
        {
            gun_string = "golden pistol";
        }

        GameAnalytics.NewDesignEvent("Quit game: Had which gun: " + gun_string);

        // Unmapped cannon ids likewise send an empty name.
        string cannon_string = string.Empty;

        if (cc.cannonSelected == 5)
        {
            cannon_string = "clown cannon";
        }
        else if (cc.cannonSelected == 4)
        {
            cannon_string = "gloath";
        }
        else if (cc.cannonSelected == 3)
        {
            cannon_string = "patriot";
        }
        else if (cc.cannonSelected == 2)
        {
            cannon_string = "bow";
        }
        else if (cc.cannonSelected == 0)
        {
            cannon_string = "dark knight";
        }
        else if (cc.cannonSelected == 6)
        {
            cannon_string = "shish";
        }
        else if (cc.cannonSelected == 1)
        {
            cannon_string = "zeus";
        }
        else if (cc.cannonSelected == 8)
        {
            cannon_string = "tank";
        }
        else if (cc.cannonSelected == 9)
        {
            cannon_string = "pickle";
        }
        else if (cc.cannonSelected == 7)
        {
            cannon_string = "golden cannon";
        }

        // Each quit sends exactly three design events: play time, gun and cannon.
        GameAnalytics.NewDesignEvent("Quit game: Had which cannon: " + cannon_string); 
    }
}
