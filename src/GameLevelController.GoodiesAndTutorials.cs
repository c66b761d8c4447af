/*
 * Runs the timed power-up ("goodie") effects, the slow-motion hit and the first-level shooting and
 * steering tutorials for the player unit reached through cc.unitScriptRef. Most effects are
 * coroutines that change the unit's Rigidbody2D, sprites and line renderer and the goodie icons in
 * guiRef or cc.GUIScriptRef, then wait in scaled time and restore what they changed. Several loops
 * re-run by starting a fresh copy of themselves each step instead of looping inside one coroutine.
 * The tutorial chain has an order: First_Shoot_Tut_Update creates tapobj and tut_window,
 * Tut_Explain_Moving_Turtle reuses them, and Click_Listener_For_Move_Tutorial destroys them. The
 * shield state lives in the shared fields shield_ended, remember_shield_scale and
 * temp_audio_source.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public partial class GameLevelController : MonoBehaviour
{

   /// <summary>
   /// Runs jetpack type 1 to 5 for its configured time, then blinks the goodie icon and switches
   /// the rocket off. Any other value leaves rocketTimeDelay at 0, so the effect starts and at once
   /// goes into the blink phase. The total run is the active time plus 6 × 0.4 s, so 2.4 s longer
   /// than jetpack_N_time_active.
   /// </summary>
   public IEnumerator useRocketRoutine(int whichJetPack)
   {


      cc.unitScriptRef.jetpack_soundsource.enabled = true;
      cc.unitScriptRef.jetpack_soundsource.clip = AudioController.control.jetpack_sound;
      cc.unitScriptRef.jetpack_soundsource.Play();
      // A spear arrow still attached to the unit is released before the rocket takes over.
      if (cc.unitScriptRef.spearArrowRef != null)
      {
         cc.unitScriptRef.spearArrowRef.disconnect();
      }

      cc.unitScriptRef.rocketActivated = true;


      cc.unitScriptRef.rocketObj.SetActive(true);


      float rocketTimeDelay = 0;


      if (whichJetPack == 1)
      {
         cc.unitScriptRef.rocketObj.GetComponent<Animator>().Play("jetpackAnimation_1", -1, 0);
         cc.unitScriptRef.rocketObj.GetComponent<Animator>().speed = 1;
         cc.unitScriptRef.jetpackStrength = cc.jetpack_1_power;
         rocketTimeDelay = cc.jetpack_1_time_active;

      }
      else if (whichJetPack == 2)
      {
         cc.unitScriptRef.rocketObj.GetComponent<Animator>().Play("jetpackAnimation_2", -1, 0);
         cc.unitScriptRef.rocketObj.GetComponent<Animator>().speed = 1;
         // Types 2, 3 and 4 turn off the rocket smoke particles; types 1 and 5 leave them as they
         // were.
         cc.unitScriptRef.rocketSmokeParticles.gameObject.SetActive(false);
         cc.unitScriptRef.jetpackStrength = cc.jetpack_2_power;
         rocketTimeDelay = cc.jetpack_2_time_active;

      }
      else if (whichJetPack == 3)
      {
         cc.unitScriptRef.rocketObj.GetComponent<Animator>().Play("jetpackAnimation_3", -1, 0);
         cc.unitScriptRef.rocketObj.GetComponent<Animator>().speed = 1;
         cc.unitScriptRef.rocketSmokeParticles.gameObject.SetActive(false);
         cc.unitScriptRef.jetpackStrength = cc.jetpack_3_power;
         rocketTimeDelay = cc.jetpack_3_time_active;

      }
      else if (whichJetPack == 4)
      {
         cc.unitScriptRef.rocketObj.GetComponent<Animator>().Play("jetpackAnimation_4", -1, 0);
         cc.unitScriptRef.rocketObj.GetComponent<Animator>().speed = 1;
         cc.unitScriptRef.rocketSmokeParticles.gameObject.SetActive(false);
         cc.unitScriptRef.jetpackStrength = cc.jetpack_4_power;
         rocketTimeDelay = cc.jetpack_4_time_active;

      }
      else if (whichJetPack == 5)
      {
         cc.unitScriptRef.rocketObj.GetComponent<Animator>().Play("jetpackAnimation_5", -1, 0);
         cc.unitScriptRef.rocketObj.GetComponent<Animator>().speed = 1;
         cc.unitScriptRef.jetpackStrength = cc.jetpack_5_power;
         rocketTimeDelay = cc.jetpack_5_time_active;

      }
      cc.unitScriptRef.unitSpriteRenderer.sprite = cc.unitScriptRef.unitLaunchSprite;



      // The scale is read before the icon's Animator is enabled, so the value restored afterwards
      // is the scale from before the pulse animation.
      float rememberscale = guiRef.goodieIcon1.transform.parent.localScale.x;

      guiRef.goodieIcon1.transform.parent.GetComponent<Animator>().enabled = true;
      yield return new WaitForSeconds(rocketTimeDelay);
      // Six off/on cycles of 0.2 s each, so 2.4 s of blinking, during which the rocket is still
      // active.
      for (int i = 0; i < 6; i++)
      {
         yield return new WaitForSeconds(0.2f);
         guiRef.goodieIcon1.enabled = false;
         guiRef.goodie1LifesTXT.enabled = false;
         yield return new WaitForSeconds(0.2f);
         guiRef.goodieIcon1.enabled = true;
         guiRef.goodie1LifesTXT.enabled = true;
      }
      // With no uses left, the icon stays dimmed to 30% alpha and its counter is hidden; the same
      // alpha is what Shield_Time_Out later tests.
      if (cc.GUIScriptRef.goodie1Lifes <= 0)
      {
         cc.GUIScriptRef.goodieIcon1.color = new Color(1f, 1f, 1f, 0.3f);
         cc.GUIScriptRef.goodie1LifesTXT.gameObject.SetActive(false);
      }

      // The Animator is disabled first, so it cannot overwrite the scale restored on the next
      // line.
      guiRef.goodieIcon1.transform.parent.GetComponent<Animator>().enabled = false;
      guiRef.goodieIcon1.transform.parent.localScale = Vector3.one * rememberscale;
      cc.unitScriptRef.rocketActivated = false;

      cc.unitScriptRef.rocketObj.SetActive(false);

      // Gravity goes back to the configured unit value when the jetpack ends.
      cc.unitScriptRef.rb.gravityScale = cc.unit_gravity;
      Debug.Log("disable jet sound");
      cc.unitScriptRef.jetpack_soundsource.enabled = false;

   }


   /// <summary>
   /// Gives the unit arrow_booster_number_of_explosions pushes, one every 0.09 s in scaled time.
   /// Each push zeroes the velocity, then adds an impulse of the base power plus four times the old
   /// speed on each axis. For example, with forward power 10 and x velocity -3 the new x impulse is
   /// 10 + 3 × 4 = 22. Mathf.Abs makes the push point right and up whatever the old direction was.
   /// </summary>
   public IEnumerator Mass_Explosion_On_Unit()
   {


      for (int i = 0; i < cc.arrow_booster_number_of_explosions; i++)
      {
         yield return new WaitForSeconds(0.09f);

         float rememberXVelocity = Mathf.Abs(cc.unitScriptRef.rb.velocity.x);
         float rememberYVelocity = Mathf.Abs(cc.unitScriptRef.rb.velocity.y);
         cc.unitScriptRef.rb.velocity = new Vector2(0, 0);
         cc.unitScriptRef.rb.AddForce(new Vector2(cc.arrow_booster_forward_power + rememberXVelocity * 4, cc.arrow_booster_upward_power + rememberYVelocity * 4), ForceMode2D.Impulse);


         AudioController.control.Play_Small_Explosion_Sound();


         // Each explosion effect is destroyed after 1 s.
         GameObject expl = (GameObject)Instantiate(cc.unitScriptRef.explosionFab, cc.unit.transform.position, Quaternion.identity);
         Destroy(expl, 1f);
      }




   }


   /// <summary>
   /// Starts and stops the coroutine by its string name, because StopCoroutine with a name only
   /// stops coroutines that were started with that same name, including the copies Shield_Time_Out
   /// starts of itself while waiting.
   /// </summary>
   public void Start_Shield_Timer(bool to_start)
   {
      if (to_start)
      {
         StartCoroutine("Shield_Time_Out");
      }
      else
      {
         StopCoroutine("Shield_Time_Out");
      }
   }
   /// <summary>
   /// Turns the shield on once its condition holds, keeps it for booster_3_shield_active_time,
   /// blinks it for 2.4 s and then calls Deactivate_Shield. It does nothing if a shield is already
   /// active or shield_ended is set. If the condition fails, it tries again every 0.2 s by starting
   /// a new named copy of itself.
   /// </summary>
   public IEnumerator Shield_Time_Out()
   {
      if (cc.unitScriptRef.shield_active == false && shield_ended == false)
      {
         // The shield starts when its goodie icon is already dimmed to 30% alpha, or when the unit
         // exists, is active and may shoot.
         if (guiRef.goodieIcon4.color == new Color(1f, 1f, 1f, 0.3f) || (cc.unitScriptRef != null && cc.unit.gameObject.activeSelf && cc.unitScriptRef.allowedToShootWithGun))
         {
            Debug.Log("shield activated");
            cc.unitScriptRef.shield_active = true;

            // Stored in a field so Deactivate_Shield can restore the icon scale even when it is
            // called from outside this coroutine.
            remember_shield_scale = guiRef.goodieIcon4.transform.parent.localScale.x;
            guiRef.goodieIcon4.transform.parent.GetComponent<Animator>().enabled = true;
            cc.unitScriptRef.Shield_Animation(true);


            cc.unitScriptRef.shield_representation.gameObject.SetActive(true);
            // A looping, non-spatial AudioSource is added to the unit for the shield hum;
            // Deactivate_Shield destroys this same component.
            temp_audio_source = cc.unit.gameObject.AddComponent<AudioSource>();
            temp_audio_source.outputAudioMixerGroup = AudioController.control.ingameSFXMixer;
            temp_audio_source.spatialBlend = 0;
            temp_audio_source.loop = true;
            temp_audio_source.pitch = 1;
            temp_audio_source.volume = 0.4f;
            temp_audio_source.clip = AudioController.control.shield_loop_sound;
            temp_audio_source.Play();



            yield return new WaitForSeconds(cc.booster_3_shield_active_time + 0);
            for (int i = 0; i < 6; i++)
            {
               yield return new WaitForSeconds(0.2f);
               guiRef.goodieIcon4.enabled = false;
               guiRef.goodie4LifesTXT.enabled = false;
               cc.unitScriptRef.shield_representation.gameObject.SetActive(false);
               yield return new WaitForSeconds(0.2f);
               guiRef.goodieIcon4.enabled = true;
               guiRef.goodie4LifesTXT.enabled = true;
               // During the blink, the shield visual comes back only while the shield has not
               // ended, the game is not over and the unit sprite is still shown.
               if (shield_ended == false && cc.gameOver == false && cc.unitScriptRef.unitSpriteRenderer.enabled)
               {
                  cc.unitScriptRef.shield_representation.gameObject.SetActive(true);
               }
            }

            Deactivate_Shield(remember_shield_scale);


         }
         else
         {
            yield return new WaitForSeconds(0.2f);
            StartCoroutine("Shield_Time_Out");
         }
      }
   }


   /// <summary>
   /// Ends the shield: it stops the named timer coroutines, removes the hum, restores the icon
   /// scale, dims the icon and hides the visual. Setting shield_ended makes Shield_Time_Out return
   /// at once for as long as the flag stays true.
   /// </summary>
   public void Deactivate_Shield(float remember_shield_scale)
   {
      Start_Shield_Timer(false);
      Destroy(temp_audio_source);
      Debug.Log("shield deactivated");
      cc.unitScriptRef.shield_active = false;

      guiRef.goodieIcon4.transform.parent.GetComponent<Animator>().enabled = false;
      guiRef.goodieIcon4.transform.parent.localScale = Vector3.one * remember_shield_scale;
      cc.unitScriptRef.Shield_Animation(false);
      cc.GUIScriptRef.goodieIcon4.color = new Color(1f, 1f, 1f, 0.3f);
      cc.GUIScriptRef.goodie4LifesTXT.gameObject.SetActive(false);

      cc.unitScriptRef.shield_representation.gameObject.SetActive(false);

      shield_ended = true;
   }




   /// <summary>
   /// Converts 0 to 255 channel values to Unity's 0 to 1 range by float division. For example,
   /// (255, 128, 0, 255) gives about (1, 0.502, 0, 1).
   /// </summary>
   public static Vector4 hexColor(float r, float g, float b, float a)
   {
      return new Vector4(r / 255, g / 255, b / 255, a / 255);
   }



   /// <summary>
   /// Gives a short hit-stop: it almost freezes time with a screen flash, briefly runs at 0.2
   /// speed, then restores the game's time scale. If show_enemy_instead_of_turtle is set, the
   /// camera rig is moved to pos while follow is off. Follow is turned back on at the end in either
   /// case.
   /// </summary>
   public IEnumerator SlowMoHit(bool show_enemy_instead_of_turtle, Vector2 pos)
   {


      if (show_enemy_instead_of_turtle)
      {
         GameInfoController.control.GUIScriptRef.CameraFollowRef.enabled = false;
         GameInfoController.control.cameramain.transform.parent.parent.position = pos;
      }

      Debug.Log("DO THE SLOWMO");
      Time.timeScale = 0.001f + 0;
      // fixedDeltaTime is scaled with timeScale so physics steps keep the same number per scaled
      // second. At 0.001 this gives 0.02 × 0.001 = 0.00002.
      Time.fixedDeltaTime = 0.02f * Time.timeScale;

      cc.unitScriptRef.allowedToControl = false;

      clickCircle.SetActive(false);

      cc.GUIScriptRef.screenflashAnim.gameObject.SetActive(true);

      cc.GUIScriptRef.screenflashAnim.Play("screenflashAnimation", -1, 0);
      cc.GUIScriptRef.screenflashAnim.speed = 1;


      // The camera's left offset is zeroed for the freeze and put back afterwards.
      float previousMoveToLeft = cc.cameraFollowRef.moveCameraToTheLeft;
      cc.cameraFollowRef.moveCameraToTheLeft = 0;
      // WaitForSeconds counts scaled time, so 0.0006 s at timeScale 0.001 lasts about 0.6 real
      // seconds. The next wait of 0.002 s at 0.2 lasts about 0.01 real seconds.
      yield return new WaitForSeconds(0.0006f);

      Time.timeScale = 0.2f + 0;
      Time.fixedDeltaTime = 0.02f * Time.timeScale;
      yield return new WaitForSeconds(0.002f);


      cc.GUIScriptRef.screenflashAnim.gameObject.SetActive(false);

      cc.cameraFollowRef.moveCameraToTheLeft = previousMoveToLeft;

      cc.unitScriptRef.allowedToControl = true;

      Time.timeScale = cc.gameTimeScale;
      Time.fixedDeltaTime = cc.gameFixedDeltaTime;
      GameInfoController.control.GUIScriptRef.CameraFollowRef.enabled = true;
   }


   /// <summary>
   /// Fires the selected chest bomb, 1 to 3. It uses the same impulse rule as
   /// Mass_Explosion_On_Unit with per-bomb powers; bomb 1 plays the small explosion sound and bombs
   /// 2 and 3 play the big one. With any other selection no impulse or sound happens, but the
   /// explosion effect, use count, icon dimming and hit feedback below still run.
   /// </summary>
   public void Use_Chest_Bomb()
   {
      if (cc.unitScriptRef.which_chest_bomb_selected == 1)
      {
         float rememberXVelocity = Mathf.Abs(cc.unitScriptRef.rb.velocity.x);
         float rememberYVelocity = Mathf.Abs(cc.unitScriptRef.rb.velocity.y);
         cc.unitScriptRef.rb.velocity = new Vector2(0, 0);
         cc.unitScriptRef.rb.AddForce(new Vector2(cc.chestbomb_1_fw_power + rememberXVelocity * 4, cc.chestbomb_1_up_power + rememberYVelocity * 4), ForceMode2D.Impulse);
         AudioController.control.Play_Small_Explosion_Sound();

      }
      else if (cc.unitScriptRef.which_chest_bomb_selected == 2)
      {
         float rememberXVelocity = Mathf.Abs(cc.unitScriptRef.rb.velocity.x);
         float rememberYVelocity = Mathf.Abs(cc.unitScriptRef.rb.velocity.y);
         cc.unitScriptRef.rb.velocity = new Vector2(0, 0);
         cc.unitScriptRef.rb.AddForce(new Vector2(cc.chestbomb_2_fw_power + rememberXVelocity * 4, cc.chestbomb_2_up_power + rememberYVelocity * 4), ForceMode2D.Impulse);

         AudioController.control.Play_Big_Explosion_Sound();
      }
      else if (cc.unitScriptRef.which_chest_bomb_selected == 3)
      {

         float rememberXVelocity = Mathf.Abs(cc.unitScriptRef.rb.velocity.x);
         float rememberYVelocity = Mathf.Abs(cc.unitScriptRef.rb.velocity.y);
         cc.unitScriptRef.rb.velocity = new Vector2(0, 0);
         cc.unitScriptRef.rb.AddForce(new Vector2(cc.chestbomb_3_fw_power + rememberXVelocity * 4, cc.chestbomb_3_up_power + rememberYVelocity * 4), ForceMode2D.Impulse);
         AudioController.control.Play_Big_Explosion_Sound();
      }

      GameObject g = (GameObject)Instantiate(cc.unitScriptRef.explosionFab, cc.unitScriptRef.transform.position, Quaternion.identity);
      Destroy(g, 1f);

      // -1 clears the selection, so the next call does nothing physical until a bomb is chosen
      // again.
      cc.unitScriptRef.which_chest_bomb_selected = -1;

      // One use is taken and the icon is dimmed whatever count remains.
      cc.GUIScriptRef.goodie2Lifes--;
      cc.GUIScriptRef.goodieIcon2.color = new Color(1f, 1f, 1f, 0.3f);

      cc.unitScriptRef.Play_Hit_Animation();
      cc.unitScriptRef.ChangeRandomHitSprite();
      cc.unitScriptRef.BloodParticles();

   }



   public void Delay_Show_Bow_Explain()
   {
      StartCoroutine(Delay_Show_Bow_ExplainROUTINE());
   }
   /// <summary>
   /// After 1 scaled second, shows the bow explanation window unless the game is over or cash is
   /// collected automatically. The translation-testing flag forces it to show anyway.
   /// </summary>
   public IEnumerator Delay_Show_Bow_ExplainROUTINE()
   {
      yield return new WaitForSeconds(1);
      if ((cc.gameOver == false && cc.automatic_cash_collecting == false) || cc.always_show_various_windows_for_translation_testing == true)
      {
         cc.GUIScriptRef.explain_bow_window_scr.gameObject.SetActive(true);
      }
   }


   /// <summary>
   /// After 0.2 s, starts the per-frame watch for the moment to pause and teach shooting. The flag
   /// set here keeps Move_Icons_For_Moving_Tutorial running later, until the click listener clears
   /// it.
   /// </summary>
   public IEnumerator First_Shoot_Tut()
   {
      yield return new WaitForSeconds(0.2f);


      StartCoroutine(First_Shoot_Tut_Update());

      cc.unitScriptRef.currently_explaining_moving_tutorial = true;

   }
   /// <summary>
   /// Checks once per frame, by restarting itself, for the unit below y 2.5 and falling faster than
   /// 10 units per second while not kinematic. It then freezes the unit, saves its velocity, shows
   /// the tap marker and a translated hint window, and stops with yield break.
   /// </summary>
   private IEnumerator First_Shoot_Tut_Update() //while game is ongoing check every frame if character is ready to shoot
   {



      yield return new WaitForEndOfFrame();
      if (cc.unit.transform.position.y < 2.5f)
      {
         if (cc.unitScriptRef.rb.velocity.y < -10f && cc.unitScriptRef.rb.isKinematic == false)
         {
            cc.unitScriptRef.allowedToShootWithGun = true;
            cc.unitScriptRef.fire.gameObject.SetActive(false);

            cc.remember_velocity_before_first_shoot_tutorial = cc.unitScriptRef.rb.velocity;
            // Making the body kinematic holds the unit in the air while the hint is shown.
            cc.unitScriptRef.rb.isKinematic = true;
            tapobj = (GameObject)Instantiate(cc.tap_for_shoot_tutorial, cc.unit.transform.position, Quaternion.AngleAxis(277.8f, Vector3.forward));

            float xfixer_for_tutorial;
            // Narrower screens get the window shifted left: 4:3 (aspect 1.33) uses -1.63, while
            // 16:9 (1.78) keeps 0.
            if (cc.cameramain.aspect < 1.5f)
            {
               xfixer_for_tutorial = -1.63f;
            }
            else
            {
               xfixer_for_tutorial = 0f;
            }

            tut_window = (GameObject)Instantiate(simple_window_with_text, new Vector2(xfixer_for_tutorial, 0), Quaternion.AngleAxis(0, Vector3.forward));
            tut_window.GetComponent<Child>().child.GetComponent<Text>().text = GameInfoController.TranslateWord(GameInfoController.Word.tap_turtle_to_shoot);
            // Arabic, Chinese, Japanese, Korean and Thai text swap fonts and some adjust the text
            // box size and position; other languages keep the prefab layout.
            if (GameInfoController.language == GameInfoController.Language.Arabic)
            {
               tut_window.GetComponent<Child>().child.GetComponent<Text>().font = cc.special_arabic_font;
               tut_window.GetComponent<Child>().child.GetComponent<Text>().horizontalOverflow = HorizontalWrapMode.Overflow;
               tut_window.GetComponent<Child>().child.GetComponent<Text>().lineSpacing = 1.3f;
               tut_window.GetComponent<Child>().child.GetComponent<Text>().resizeTextMaxSize = 250;
               tut_window.GetComponent<Child>().child.GetComponent<RectTransform>().anchoredPosition = new Vector2(3.97f, 1.46f);
               tut_window.GetComponent<Child>().child.GetComponent<RectTransform>().sizeDelta = new Vector2(596.6f, 93.52f);
            }
            else if (GameInfoController.language == GameInfoController.Language.Chinese_Trd || GameInfoController.language == GameInfoController.Language.Chinese_Sim)
            {
               tut_window.GetComponent<Child>().child.GetComponent<Text>().font = cc.chinese_font;
               tut_window.GetComponent<Child>().child.GetComponent<Text>().lineSpacing = 1;
               tut_window.GetComponent<Child>().child.GetComponent<Text>().fontSize = 61;
               tut_window.GetComponent<Child>().child.GetComponent<Text>().verticalOverflow = VerticalWrapMode.Overflow;
               tut_window.GetComponent<Child>().child.GetComponent<RectTransform>().anchoredPosition = new Vector2(4f, 1.7f);
               tut_window.GetComponent<Child>().child.GetComponent<RectTransform>().sizeDelta = new Vector2(600.95f, 245.14f);
            }
            else if (GameInfoController.language == GameInfoController.Language.Japanese) 
            {
               tut_window.GetComponent<Child>().child.GetComponent<Text>().font = cc.chinese_font;
               tut_window.GetComponent<Child>().child.GetComponent<Text>().lineSpacing = 1;
               tut_window.GetComponent<Child>().child.GetComponent<Text>().fontSize = 61;
               tut_window.GetComponent<Child>().child.GetComponent<Text>().verticalOverflow = VerticalWrapMode.Overflow;
               tut_window.GetComponent<Child>().child.GetComponent<RectTransform>().anchoredPosition = new Vector2(4f, 1.7f);
               tut_window.GetComponent<Child>().child.GetComponent<RectTransform>().sizeDelta = new Vector2(600.95f, 245.14f);
            }
            else if (GameInfoController.language == GameInfoController.Language.Korean)
            {
               tut_window.GetComponent<Child>().child.GetComponent<Text>().font = cc.chinese_font;
               tut_window.GetComponent<Child>().child.GetComponent<Text>().lineSpacing = 1;
               tut_window.GetComponent<Child>().child.GetComponent<Text>().fontSize = 70;
               tut_window.GetComponent<Child>().child.GetComponent<Text>().verticalOverflow = VerticalWrapMode.Overflow;
               tut_window.GetComponent<Child>().child.GetComponent<RectTransform>().anchoredPosition = new Vector2(4f, 1.7f);
               tut_window.GetComponent<Child>().child.GetComponent<RectTransform>().sizeDelta = new Vector2(669.91f, 245.14f);
            }
            else if (GameInfoController.language == GameInfoController.Language.Thai)
            {
               tut_window.GetComponent<Child>().child.GetComponent<Text>().font = cc.thai_font;
            }


            yield break;
         }
      }
      StartCoroutine(First_Shoot_Tut_Update());
   }


   /// <summary>
   /// Second tutorial step, which relies on tapobj and tut_window from First_Shoot_Tut_Update. It
   /// hides the marker, waits 0.5 s, swaps in the steering hint and freezes the unit again. It then
   /// starts the looping aim animation and the click listener together.
   /// </summary>
   public IEnumerator Tut_Explain_Moving_Turtle()
   {
      tapobj.SetActive(false);
      yield return new WaitForSeconds(0.5f);
      tut_window.SetActive(true);
      tut_window.GetComponent<Child>().child.GetComponent<Text>().text = GameInfoController.TranslateWord(GameInfoController.Word.tap_outside_to_control_speed);

      if (GameInfoController.language == GameInfoController.Language.Arabic)
      {
         tut_window.GetComponent<Child>().child.GetComponent<Text>().font = cc.special_arabic_font;
         tut_window.GetComponent<Child>().child.GetComponent<Text>().horizontalOverflow = HorizontalWrapMode.Overflow;
         tut_window.GetComponent<Child>().child.GetComponent<Text>().lineSpacing = 1.3f;
         tut_window.GetComponent<Child>().child.GetComponent<Text>().resizeTextMaxSize = 250;
         tut_window.GetComponent<Child>().child.GetComponent<RectTransform>().anchoredPosition = new Vector2(3.95f, 1.55f);
         tut_window.GetComponent<Child>().child.GetComponent<RectTransform>().sizeDelta = new Vector2(596.6f, 173.71f);
      }


      tapobj.SetActive(true);
      // This velocity is the one Click_Listener_For_Move_Tutorial puts back when the player taps.
      remember_vel_for_move_tutorial = cc.unitScriptRef.rb.velocity;
      cc.unitScriptRef.rb.isKinematic = true;
      cc.unitScriptRef.doing_shoot_tutorial_so_dont_move_character = true;
      cc.unitScriptRef.lr.material.SetTextureOffset("_MainTex", new Vector2(-Time.timeSinceLevelLoad * 2f, 0));

      StartCoroutine(Move_Icons_For_Moving_Tutorial());
      StartCoroutine(Click_Listener_For_Move_Tutorial());
   }
   /// <summary>
   /// Each frame while currently_explaining_moving_tutorial is true, moves the aim point around a
   /// circle of radius 0.5 centred 4 right of and 0.5 above the unit. One turn takes 2π seconds. It
   /// draws the aim line from the unit to that point and puts the click circle and tap marker on
   /// it. The loop ends once the flag is cleared.
   /// </summary>
   private IEnumerator Move_Icons_For_Moving_Tutorial()
   {
      yield return new WaitForEndOfFrame();
      if (cc.unitScriptRef.currently_explaining_moving_tutorial)
      {
         Vector3 movement = new Vector3(Mathf.Cos(Time.timeSinceLevelLoad * 1f) * 0.5f, Mathf.Sin(Time.timeSinceLevelLoad * 1f) * 0.5f, 0);
         Vector2 where_to_aim = new Vector2(cc.unit.transform.position.x + 4 + movement.x, cc.unit.transform.position.y + 0.5f - movement.y);

         float dist = Vector2.Distance(cc.unit.transform.position, where_to_aim);
         // Setting the texture scale to the line length keeps one texture tile per world unit, so
         // the pattern does not stretch as the line changes length.
         cc.unitScriptRef.lr.material.SetTextureScale("_MainTex", new Vector2(dist, 1f));
         cc.unitScriptRef.lr.SetPosition(0, new Vector3(cc.unit.transform.position.x, cc.unit.transform.position.y, -1.9f));
         cc.unitScriptRef.lr.SetPosition(1, new Vector3(where_to_aim.x, where_to_aim.y, -1.9f));

         cc.unitScriptRef.clickCircle.transform.position = new Vector3(where_to_aim.x, where_to_aim.y, transform.position.z - 1);

         tapobj.transform.position = where_to_aim;
         cc.unitScriptRef.clickCircle.SetActive(true);
         cc.unitScriptRef.lr.enabled = true;
         StartCoroutine(Move_Icons_For_Moving_Tutorial());
      }
   }
   /// <summary>
   /// Checks every 0.01 s for a mouse press or a new first touch, restarting itself until one
   /// arrives. The tap ends the tutorial: it stops the icon loop, gives back physics and the saved
   /// velocity, and passes the press position to MouseDown and MouseHold so it counts as the first
   /// steering input.
   /// </summary>
   private IEnumerator Click_Listener_For_Move_Tutorial()
   {
      yield return new WaitForSeconds(0.01f);
      if (Input.GetMouseButtonDown(0) || (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began))
      {

         yield return new WaitForEndOfFrame();

         cc.unitScriptRef.currently_explaining_moving_tutorial = false;
         cc.unitScriptRef.rb.isKinematic = false;
         cc.unitScriptRef.rb.velocity = remember_vel_for_move_tutorial;
         cc.unitScriptRef.doing_shoot_tutorial_so_dont_move_character = false;

         cc.unitScriptRef.MouseDown(Input.mousePosition);
         cc.unitScriptRef.MouseHold(Input.mousePosition);
         // Spin is reset and a fixed torque of -1000 is added, which turns the body clockwise in
         // 2D.
         cc.unitScriptRef.rb.angularVelocity = 0;
         cc.unitScriptRef.rb.AddTorque(-1000f);

         Destroy(tapobj);
         Destroy(tut_window);

      }
      else
      {
         StartCoroutine(Click_Listener_For_Move_Tutorial());
      }
   }




   /// <summary>
   /// Test helper that repeats once per physics step until game over. It always aims 3 units to the
   /// right of the unit and draws the aim line and click circle. It calls Shoot only when the unit
   /// is below y 10, past x 10, falling, and the bullet-sprite slot at Count -
   /// remainingBulletCounter is non-null. After each shot it turns off
   /// automatic_aiming_for_jetpack_enabled.
   /// </summary>
   public IEnumerator Automatic_Shooting_Gun_For_Testing()
   {
      if (cc.gameOver == false)
      {

         if (cc.unitScriptRef.transform.position.y < 10)
         {
            if (cc.unitScriptRef.transform.position.x > 10)
            {
               if (cc.unitScriptRef.rb.velocity.y < 0 && cc.bulletSpritesListRef.Count - cc.unitScriptRef.remainingBulletCounter >= 0 && cc.bulletSpritesListRef[cc.bulletSpritesListRef.Count - cc.unitScriptRef.remainingBulletCounter] != null)
               {
                  cc.unitScriptRef.Shoot();
                  automatic_aiming_for_jetpack_enabled = false;
               }
            }

         }

         cc.unitScriptRef.controlling = true;
         cc.unitScriptRef.mousePos = new Vector2(cc.unitScriptRef.transform.position.x + 3, cc.unitScriptRef.transform.position.y);
         cc.unitScriptRef.mousePos.z = 0;
         cc.unitScriptRef.lr.enabled = true;
         cc.unitScriptRef.lr.material.SetTextureOffset("_MainTex", new Vector2(-Time.timeSinceLevelLoad * 2f, 0));

         float dist = Vector2.Distance(cc.unitScriptRef.mousePos, cc.unitScriptRef.transform.position);
         cc.unitScriptRef.lr.material.SetTextureScale("_MainTex", new Vector2(dist, 1f));
         cc.unitScriptRef.lr.SetPosition(0, new Vector3(cc.unitScriptRef.transform.position.x, cc.unitScriptRef.transform.position.y, -1.9f));
         cc.unitScriptRef.lr.SetPosition(1, new Vector3(cc.unitScriptRef.mousePos.x, cc.unitScriptRef.mousePos.y, -1.9f));
         clickCircle.SetActive(true);
         clickCircle.transform.position = new Vector3(cc.unitScriptRef.mousePos.x, cc.unitScriptRef.mousePos.y, cc.unitScriptRef.transform.position.z - 1);
         yield return new WaitForFixedUpdate();

         StartCoroutine(Automatic_Shooting_Gun_For_Testing());
      }
   }



}
