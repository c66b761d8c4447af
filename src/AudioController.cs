using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.Audio;
using System;

public class AudioController : MonoBehaviour
{
    public static AudioController control;
    GameInfoController cc;

    public AudioClip tmp_audioclip;
    public AudioSource guiSoundSource;
    public AudioSource pauseGameSoundSource;
    public AudioMixer masterMixer;
    public AudioMixerGroup musicMixer;
    public AudioMixerGroup ingameSFXMixer;
    public AudioMixerGroup settingsMixer;
    public AudioMixerSnapshot unpaused;
    public AudioMixerSnapshot paused;
    public AudioMixerSnapshot slowmoSnap;
    public AudioMixerSnapshot mutedSFX;
    public AudioMixerSnapshot in_shop;
    public AudioClip musicTrack_game;
    public AudioClip flySound;
    public AudioClip enemyFastFlySound;
    public AudioClip[] hitGroundSound;
    public AudioClip menuClickSound;
    public AudioClip cannonShootSound;
    public AudioClip scrollerItemsScrollSound;
    public AudioClip reloadGunSound;
    public AudioClip[] emptyClipSound;
    public AudioClip[] seagullSounds;
    public AudioClip boostSound;
    public AudioClip explodeSound;
    public AudioClip explode_big_Sound;
    public AudioClip fireLoopSound;
    public AudioClip onFireSoSpikesDontHurtSound;
    public AudioClip whaleShootSound;
    public AudioClip whale_buildup_sound;
    public AudioClip potatohead_1;
    public AudioClip potatohead_2;
    public AudioClip goombaDeadSound;
    public AudioClip goldBreak;
    public AudioClip spikesWetDieSound;
    public AudioClip birdWignsFlapSound;
    public AudioClip squareGuyBreaksToPiecesSound;
    public AudioClip squareGuySquishUnitSound;
    public AudioClip squareGuy_voice;
    public AudioClip bowGripSound;
    public AudioClip eagleSounds;
    public AudioClip[] bloodySounds;
    public AudioClip nuke_sound;
    public AudioClip[] chain_sounds;
    public AudioClip chainsaw_boost_sound;
    public AudioClip character_unlock_electric_sound;
    public AudioClip jetpack_sound;
    public AudioClip shell_pick_up_sound;
    public AudioClip cash_pick_up_sound;
    public AudioClip nice_shot_sound;
    public AudioClip picked_up_bullets_sound;
    public AudioClip nanayukenSound;
    public AudioClip bananaFirePunchSound;
    public AudioClip kogu_teleport;
    public AudioClip[] kogu_punches;
    public AudioClip shop_buy_item_sound;
    public AudioClip shield_loop_sound;
    public AudioClip shop_bell_sound;
    public AudioClip critical_bullet_sound;
    public AudioClip[] harp_sounds;
    public AudioClip black_knight_cannon_shoot_sound;

    int menu_click_file_id;
    int menu_click_sound_id;
    int[] hit_ground_file_id;
    int[] hit_ground_sound_id;
    int[] gun_shoot_file_id;
    int[] gun_shoot_sound_id;
    int gun_reload_file_id;
    int gun_reload_sound_id;
    int[] cant_shoot_file_id;
    int[] cant_shoot_sound_id;
    int empty_clip_file_id;
    int empty_clip_sound_id;
    int shop_buy_file_id;
    int shop_buy_sound_id;
    int boost_file_id;
    int boost_sound_id;
    int pickup_cash_file_id;
    int pickup_cash_sound_id;
    int pickup_shell_file_id;
    int pickup_shell_sound_id;
    int explosion_big_file_id;
    int explosion_big_sound_id;
    int explosion_small_file_id;
    int explosion_small_sound_id;
    int cannon_shoot_file_id;
    int cannon_shoot_sound_id;
    int[] voice_file_id;
    int[] voice_sound_id;
    int[] death_voice_file_id;
    int[] death_voice_sound_id;
    int[] launch_voice_file_id;
    int[] launch_voice_sound_id;
    int nabob_die_file_id;
    int nabob_die_sound_id;
    int potato_head_1_file_id;
    int potato_head_1_sound_id;
    int potato_head_2_file_id;
    int potato_head_2_sound_id;

    float android_sound_volume = 0.2600000f;


    void Awake(){
        if (control == null){
            control = this;
        }
        else if (control != this){
            Destroy(gameObject); 
        }

        pauseGameSoundSource = gameObject.AddComponent<AudioSource>();
        pauseGameSoundSource.outputAudioMixerGroup = settingsMixer;
        pauseGameSoundSource.spatialBlend = 0f;
        pauseGameSoundSource.loop = false;
        pauseGameSoundSource.pitch = 1f;
        pauseGameSoundSource.volume = 1f;

        guiSoundSource = gameObject.AddComponent<AudioSource>();
        guiSoundSource.outputAudioMixerGroup = ingameSFXMixer;
        guiSoundSource.spatialBlend = 0f;
        guiSoundSource.loop = true;
        guiSoundSource.pitch = 1f;
        guiSoundSource.volume = 1f;

    }

    // Use this for initialization
    void Start () {
        cc = GameInfoController.control;

        StartCoroutine(Load_Gun_Sounds_Only_After_Unit_Has_Appeared_On_Game_Field());

    }


    IEnumerator Load_Gun_Sounds_Only_After_Unit_Has_Appeared_On_Game_Field(){

        yield return new WaitForSeconds (0.8f);

            if (cc.unitScriptRef == null && cc.selectedGun != -1  && cc.cannonRef != null) {
                StartCoroutine (Load_Gun_Sounds_Only_After_Unit_Has_Appeared_On_Game_Field());
            } 
            else {

                yield return new WaitForSeconds (0.2f);

                StartCoroutine(Load_Sounds_Based_On_What_Items_Currently_Selected());
            }
 
    }



    public IEnumerator Load_Sounds_Based_On_What_Items_Currently_Selected() {


        string streaming_assets_folder = string.Empty;
        string file_prefix = string.Empty;

        #if (UNITY_EDITOR)
        streaming_assets_folder = "/StreamingAssets/";
        file_prefix = "file://";
        #elif (UNITY_ANDROID)
        streaming_assets_folder = "!/assets/Android_Native_Audio/";
        file_prefix = "jar:file://";
        #elif (UNITY_IOS)
        streaming_assets_folder = "/Raw/";
        file_prefix = "file://";
        #elif (UNITY_WEBPLAYER)
        streaming_assets_folder = "/StreamingAssets/";
        file_prefix = "";
        #endif
			
        
        WWW black_knight_cannon_shoot_soundtmp = new WWW (file_prefix + Application.dataPath + streaming_assets_folder + WWW.EscapeURL ("cannon_sounds/power_3") + ".wav");

        yield return black_knight_cannon_shoot_soundtmp;

        black_knight_cannon_shoot_sound = black_knight_cannon_shoot_soundtmp.audioClip;

        WWW nanayukenSound_tmp = new WWW (file_prefix + Application.dataPath + streaming_assets_folder + "voices/banana/nanayuken.wav");

        yield return nanayukenSound_tmp;

        nanayukenSound = nanayukenSound_tmp.audioClip;

        WWW pickupbullets_tmp = new WWW (file_prefix + Application.dataPath + streaming_assets_folder + WWW.EscapeURL ("gunSounds/reloadSound_5") + ".wav");

        yield return pickupbullets_tmp;

        picked_up_bullets_sound = pickupbullets_tmp.audioClip;


        AndroidNativeAudio.makePool(16);

		
        menu_click_file_id = AndroidNativeAudio.load("Android_Native_Audio/menu_click.wav");

        hit_ground_file_id = new int[3];
        hit_ground_sound_id = new int[3];
        hit_ground_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/hitGround1.wav");
        hit_ground_file_id[1] = AndroidNativeAudio.load("Android_Native_Audio/hitGround2.wav");
        hit_ground_file_id[2] = AndroidNativeAudio.load("Android_Native_Audio/hitGround3.wav");

        cant_shoot_file_id = new int[2];
        cant_shoot_sound_id = new int[2];
        cant_shoot_file_id[0] = AndroidNativeAudio.load ("Android_Native_Audio/gunSounds/cant_shoot_1.wav");
        cant_shoot_file_id[1] = AndroidNativeAudio.load ("Android_Native_Audio/gunSounds/cant_shoot_2.wav");

        empty_clip_file_id = AndroidNativeAudio.load ("Android_Native_Audio/gunSounds/empty_clip.wav");

        shop_buy_file_id = AndroidNativeAudio.load ("Android_Native_Audio/buy_item_shop_sound.wav");

        boost_file_id = AndroidNativeAudio.load ("Android_Native_Audio/boostSound.wav");

        pickup_cash_file_id = AndroidNativeAudio.load ("Android_Native_Audio/pick_up_coin_sfx.wav");

        pickup_shell_file_id = AndroidNativeAudio.load ("Android_Native_Audio/pick_up_shell_sfx.wav");

        explosion_big_file_id = AndroidNativeAudio.load ("Android_Native_Audio/explode_big.wav");

        explosion_small_file_id = AndroidNativeAudio.load ("Android_Native_Audio/explode.wav");

        nabob_die_file_id = AndroidNativeAudio.load ("Android_Native_Audio/nabob_die.wav");

        potato_head_1_file_id = AndroidNativeAudio.load ("Android_Native_Audio/potatohead_1.wav");

        potato_head_2_file_id = AndroidNativeAudio.load ("Android_Native_Audio/potatohead_2.wav");

   
		if (cc.selectedGun == 0) {

            gun_shoot_file_id = new int[1];
            gun_shoot_sound_id = new int[gun_shoot_file_id.Length];
            gun_shoot_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/gunSound_1.wav");

            cc.unitScriptRef.gunShotSoundTail = true;

        } else if (cc.selectedGun == 1) {

            gun_shoot_file_id = new int[1];
            gun_shoot_sound_id = new int[gun_shoot_file_id.Length];
            gun_shoot_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/gunSound_2_1.wav");
    	
            gun_reload_file_id = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/reloadSound_2.wav");

            cc.unitScriptRef.gunShotSoundTail = false;

        } else if (cc.selectedGun == 2) {

            gun_shoot_file_id = new int[1];
            gun_shoot_sound_id = new int[gun_shoot_file_id.Length];
            gun_shoot_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/gunSound_3_1.wav");

            gun_reload_file_id = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/reloadSound_3.wav");

            cc.unitScriptRef.gunShotSoundTail = true;

        } else if (cc.selectedGun == 3) {

            gun_shoot_file_id = new int[3];
            gun_shoot_sound_id = new int[gun_shoot_file_id.Length];
            gun_shoot_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/gunSound_4_1.wav");
            gun_shoot_file_id[1] = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/gunSound_4_2.wav");
            gun_shoot_file_id[2] = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/gunSound_4_3.wav");
           
            cc.unitScriptRef.gunShotSoundTail = true;

        } else if (cc.selectedGun == 4) {

            gun_shoot_file_id = new int[1];
            gun_shoot_sound_id = new int[gun_shoot_file_id.Length];
            gun_shoot_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/gunSound_5_1.wav");

            gun_reload_file_id = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/reloadSound_5.wav");

            cc.unitScriptRef.gunShotSoundTail = true;
		
		} else if (cc.selectedGun == 5) {

            gun_shoot_file_id = new int[2];
            gun_shoot_sound_id = new int[gun_shoot_file_id.Length];
            gun_shoot_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/gunSound_6_1.wav");
            gun_shoot_file_id[1] = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/gunSound_6_2.wav");

            gun_reload_file_id = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/reloadSound_6.wav");

            cc.unitScriptRef.gunShotSoundTail = false;

        } else if (cc.selectedGun == 6) {

            gun_shoot_file_id = new int[1];
            gun_shoot_sound_id = new int[gun_shoot_file_id.Length];
            gun_shoot_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/gunSound_7_1.wav");

            gun_reload_file_id = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/reloadSound_7.wav");

            cc.unitScriptRef.gunShotSoundTail = true;

        } else if (cc.selectedGun == 7) {
        
            gun_shoot_file_id = new int[1];
            gun_shoot_sound_id = new int[gun_shoot_file_id.Length];
            gun_shoot_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/gunSound_8_1.wav");

            gun_reload_file_id = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/reloadSound_8.wav");

            cc.unitScriptRef.gunShotSoundTail = true;

        } else if (cc.selectedGun == 8) {
			
            gun_shoot_file_id = new int[4];
            gun_shoot_sound_id = new int[gun_shoot_file_id.Length];
            gun_shoot_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/gunSound_9_1.wav");
            gun_shoot_file_id[1] = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/gunSound_9_2.wav");
            gun_shoot_file_id[2] = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/gunSound_9_3.wav");
            gun_shoot_file_id[3] = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/gunSound_9_4.wav");

            cc.unitScriptRef.gunShotSoundTail = true;

        } else if (cc.selectedGun == 9) {
            
            gun_shoot_file_id = new int[4];
            gun_shoot_sound_id = new int[gun_shoot_file_id.Length];
            gun_shoot_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/gunSound_10_1.wav");
            gun_shoot_file_id[1] = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/gunSound_10_2.wav");
            gun_shoot_file_id[2] = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/gunSound_10_3.wav");
            gun_shoot_file_id[3] = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/gunSound_10_4.wav");

            cc.unitScriptRef.gunShotSoundTail = true;

        } else if (cc.selectedGun == 10) {
            
            gun_shoot_file_id = new int[4];
            gun_shoot_sound_id = new int[gun_shoot_file_id.Length];
            gun_shoot_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/gunSound_11_1.wav");
            gun_shoot_file_id[1] = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/gunSound_11_2.wav");
            gun_shoot_file_id[2] = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/gunSound_11_3.wav");
            gun_shoot_file_id[3] = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/gunSound_11_4.wav");

            cc.unitScriptRef.gunShotSoundTail = true;

        } else if (cc.selectedGun == 11) {
            
            gun_shoot_file_id = new int[3];
            gun_shoot_sound_id = new int[gun_shoot_file_id.Length];
            gun_shoot_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/gunSound_12_1.wav");
            gun_shoot_file_id[1] = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/gunSound_12_2.wav");
            gun_shoot_file_id[2] = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/gunSound_12_3.wav");

            cc.unitScriptRef.gunShotSoundTail = true;

        } else if (cc.selectedGun == 12) {
            
            gun_shoot_file_id = new int[1];
            gun_shoot_sound_id = new int[gun_shoot_file_id.Length];
            gun_shoot_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/gunSound_13_1.wav");

            gun_reload_file_id = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/reloadSound_5.wav");

            cc.unitScriptRef.gunShotSoundTail = true;

        } else if (cc.selectedGun == 13) {
            
            gun_shoot_file_id = new int[1];
            gun_shoot_sound_id = new int[gun_shoot_file_id.Length];
            gun_shoot_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/gunSound_14_1.wav");

            gun_reload_file_id = AndroidNativeAudio.load("Android_Native_Audio/gunSounds/reloadSound_5.wav");

            cc.unitScriptRef.gunShotSoundTail = true;

        }


		if (cc.cannonSelected == 5) {
			//giant wooden slingshot shoot sound
			cannon_shoot_file_id = AndroidNativeAudio.load("Android_Native_Audio/cannon_sounds/power_1.wav");

		} else if (cc.cannonSelected == 4) {
			//stone slingshot shoot sound
			cannon_shoot_file_id = AndroidNativeAudio.load("Android_Native_Audio/cannon_sounds/giant_slingshot_shoot.wav");

		} else if (cc.cannonSelected == 3) {
			//super fork bloodless no hole shoot sound
			cannon_shoot_file_id = AndroidNativeAudio.load("Android_Native_Audio/cannon_sounds/power_2.wav");

		} else if (cc.cannonSelected == 2) {
			//normal bow shoot sound
			cannon_shoot_file_id = AndroidNativeAudio.load("Android_Native_Audio/cannon_sounds/bow_shoot_sound.wav");

		} else if (cc.cannonSelected == 0) {
			//normal spinning pot shoot sound
			cannon_shoot_file_id = AndroidNativeAudio.load("Android_Native_Audio/cannon_sounds/power_3.wav");

		} else if (cc.cannonSelected == 6) {
			//cannon shoot best sound
			cannon_shoot_file_id = AndroidNativeAudio.load("Android_Native_Audio/cannon_sounds/balista_shoot_sound.wav");

		} else if (cc.cannonSelected == 1) {
			//vacuum shoot sound
			cannon_shoot_file_id = AndroidNativeAudio.load("Android_Native_Audio/cannon_sounds/power_4.wav");

		} else if (cc.cannonSelected == 8) {
			//extended cannon barrel shoot sound
			cannon_shoot_file_id = AndroidNativeAudio.load("Android_Native_Audio/cannon_sounds/power_5.wav");

		} else if (cc.cannonSelected == 9) {
			//fork, giant pot shoot sound
			cannon_shoot_file_id = AndroidNativeAudio.load("Android_Native_Audio/cannon_sounds/power_6.wav");

		} else if (cc.cannonSelected == 7) {
			//fork, spikey bloodless board, cheater pot shoot sound
			cannon_shoot_file_id = AndroidNativeAudio.load("Android_Native_Audio/cannon_sounds/power_7.wav");

		} 


		if (cc.unitSelected == 2) {
            cc.unitScriptRef.how_often_voice = 80f;//cat
            
            voice_file_id = new int[5];
            voice_sound_id = new int[voice_file_id.Length];
            cc.unitScriptRef.voice_sounds = new AudioClip[voice_file_id.Length];
            voice_file_id[0] = AndroidNativeAudio.load ("Android_Native_Audio/voices/cat/voice_1.wav");
            voice_file_id[1] = AndroidNativeAudio.load ("Android_Native_Audio/voices/cat/voice_2.wav");
            voice_file_id[2] = AndroidNativeAudio.load ("Android_Native_Audio/voices/cat/voice_3.wav");
            voice_file_id[3] = AndroidNativeAudio.load ("Android_Native_Audio/voices/cat/voice_4.wav");
            voice_file_id[4] = AndroidNativeAudio.load ("Android_Native_Audio/voices/cat/voice_5.wav");

            death_voice_file_id = new int[1];
            death_voice_sound_id = new int[death_voice_file_id.Length];
            cc.unitScriptRef.die_char_sound = new AudioClip[death_voice_file_id.Length];
            death_voice_file_id[0] = AndroidNativeAudio.load ("Android_Native_Audio/voices/cat/death_1.wav");

            launch_voice_file_id = new int[1];
            launch_voice_sound_id = new int[launch_voice_file_id.Length];
            cc.unitScriptRef.launch_char_sound = new AudioClip[launch_voice_file_id.Length];
            launch_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/cat/launch_1.wav");

            cc.unitScriptRef.recovery_voice_sound = new AudioClip[1];
            cc.unitScriptRef.recovery_voice_sound[0] = Resources.Load<AudioClip>("units/unit_3/recovery_1");

        } else if (cc.unitSelected == 1) {
            cc.unitScriptRef.how_often_voice = 45f;//dog
            
            voice_file_id = new int[3];
            voice_sound_id = new int[voice_file_id.Length];
            cc.unitScriptRef.voice_sounds = new AudioClip[voice_file_id.Length];
            voice_file_id[0] = AndroidNativeAudio.load ("Android_Native_Audio/voices/dog/voice_1.wav");
            voice_file_id[1] = AndroidNativeAudio.load ("Android_Native_Audio/voices/dog/voice_2.wav");
            voice_file_id[2] = AndroidNativeAudio.load ("Android_Native_Audio/voices/dog/voice_3.wav");

            death_voice_file_id = new int[1];
            death_voice_sound_id = new int[death_voice_file_id.Length];
            cc.unitScriptRef.die_char_sound = new AudioClip[death_voice_file_id.Length];
            death_voice_file_id[0] = AndroidNativeAudio.load ("Android_Native_Audio/voices/dog/launch_1.wav");//we don't have death sound for dog so making launch sound

            launch_voice_file_id = new int[1];
            launch_voice_sound_id = new int[launch_voice_file_id.Length];
            cc.unitScriptRef.launch_char_sound = new AudioClip[launch_voice_file_id.Length];
            launch_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/dog/launch_1.wav");

        } else if (cc.unitSelected == 3) {
            cc.unitScriptRef.how_often_voice = 80f;//pig
            
            voice_file_id = new int[4];
            voice_sound_id = new int[voice_file_id.Length];
            cc.unitScriptRef.voice_sounds = new AudioClip[voice_file_id.Length];
            voice_file_id[0] = AndroidNativeAudio.load ("Android_Native_Audio/voices/pig/voice_1.wav");
            voice_file_id[1] = AndroidNativeAudio.load ("Android_Native_Audio/voices/pig/voice_2.wav");
            voice_file_id[2] = AndroidNativeAudio.load ("Android_Native_Audio/voices/pig/voice_3.wav");
            voice_file_id[3] = AndroidNativeAudio.load ("Android_Native_Audio/voices/pig/voice_4.wav");

            death_voice_file_id = new int[1];
            death_voice_sound_id = new int[death_voice_file_id.Length];
            cc.unitScriptRef.die_char_sound = new AudioClip[death_voice_file_id.Length];
            death_voice_file_id[0] = AndroidNativeAudio.load ("Android_Native_Audio/voices/pig/voice_3.wav");

            launch_voice_file_id = new int[1];
            launch_voice_sound_id = new int[launch_voice_file_id.Length];
            cc.unitScriptRef.launch_char_sound = new AudioClip[launch_voice_file_id.Length];
            launch_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/pig/launch_1.wav");

            cc.unitScriptRef.recovery_voice_sound = new AudioClip[1];
            cc.unitScriptRef.recovery_voice_sound [0] = Resources.Load<AudioClip>("units/unit_4/survive_1");

        } else if (cc.unitSelected == 4) {
            cc.unitScriptRef.how_often_voice = 80f;//frog
           
            voice_file_id = new int[5];
            voice_sound_id = new int[voice_file_id.Length];
            cc.unitScriptRef.voice_sounds = new AudioClip[voice_file_id.Length];
            voice_file_id[0] = AndroidNativeAudio.load ("Android_Native_Audio/voices/frog/voice_1.wav");
            voice_file_id[1] = AndroidNativeAudio.load ("Android_Native_Audio/voices/frog/voice_2.wav");
            voice_file_id[2] = AndroidNativeAudio.load ("Android_Native_Audio/voices/frog/voice_3.wav");
            voice_file_id[3] = AndroidNativeAudio.load ("Android_Native_Audio/voices/frog/voice_4.wav");
            voice_file_id[4] = AndroidNativeAudio.load ("Android_Native_Audio/voices/frog/voice_5.wav");

            death_voice_file_id = new int[1];
            death_voice_sound_id = new int[death_voice_file_id.Length];
            cc.unitScriptRef.die_char_sound = new AudioClip[death_voice_file_id.Length];
            death_voice_file_id[0] = AndroidNativeAudio.load ("Android_Native_Audio/voices/frog/death_1.wav");

            launch_voice_file_id = new int[1];
            launch_voice_sound_id = new int[launch_voice_file_id.Length];
            cc.unitScriptRef.launch_char_sound = new AudioClip[launch_voice_file_id.Length];
            launch_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/frog/launch_1.wav");

            cc.unitScriptRef.recovery_voice_sound = new AudioClip[2];
            cc.unitScriptRef.recovery_voice_sound[0] = Resources.Load<AudioClip>("units/unit_5/survive_1");
            cc.unitScriptRef.recovery_voice_sound[1] = Resources.Load<AudioClip>("units/unit_5/survive_2");

        } else if (cc.unitSelected == 5) {
            cc.unitScriptRef.how_often_voice = 45f;//snail
            
            voice_file_id = new int[5];
            voice_sound_id = new int[voice_file_id.Length];
            cc.unitScriptRef.voice_sounds = new AudioClip[voice_file_id.Length];
            voice_file_id[0] = AndroidNativeAudio.load ("Android_Native_Audio/voices/snail/voice_1.wav");
            voice_file_id[1] = AndroidNativeAudio.load ("Android_Native_Audio/voices/snail/voice_2.wav");
            voice_file_id[2] = AndroidNativeAudio.load ("Android_Native_Audio/voices/snail/voice_3.wav");
            voice_file_id[3] = AndroidNativeAudio.load ("Android_Native_Audio/voices/snail/voice_4.wav");
            voice_file_id[4] = AndroidNativeAudio.load ("Android_Native_Audio/voices/snail/voice_5.wav");

            death_voice_file_id = new int[1];
            death_voice_sound_id = new int[death_voice_file_id.Length];
            cc.unitScriptRef.die_char_sound = new AudioClip[death_voice_file_id.Length];
            death_voice_file_id[0] = AndroidNativeAudio.load ("Android_Native_Audio/voices/snail/voice_2.wav");

            cc.unitScriptRef.recovery_voice_sound = new AudioClip[1];
            cc.unitScriptRef.recovery_voice_sound[0] = Resources.Load<AudioClip>("units/unit_6/recovery_1");

        } else if (cc.unitSelected == 6) {
            cc.unitScriptRef.how_often_voice = 25f;//jefe
           
            voice_file_id = new int[4];
            voice_sound_id = new int[voice_file_id.Length];
            cc.unitScriptRef.voice_sounds = new AudioClip[voice_file_id.Length];
            voice_file_id[0] = AndroidNativeAudio.load ("Android_Native_Audio/voices/jefe/voice_1.wav");
            voice_file_id[1] = AndroidNativeAudio.load ("Android_Native_Audio/voices/jefe/voice_2.wav");
            voice_file_id[2] = AndroidNativeAudio.load ("Android_Native_Audio/voices/jefe/voice_3.wav");
            voice_file_id[3] = AndroidNativeAudio.load ("Android_Native_Audio/voices/jefe/voice_4.wav");

            death_voice_file_id = new int[1];
            death_voice_sound_id = new int[death_voice_file_id.Length];
            cc.unitScriptRef.die_char_sound = new AudioClip[death_voice_file_id.Length];
            death_voice_file_id[0] = AndroidNativeAudio.load ("Android_Native_Audio/voices/jefe/death_1.wav");

            launch_voice_file_id = new int[1];
            launch_voice_sound_id = new int[launch_voice_file_id.Length];
            cc.unitScriptRef.launch_char_sound = new AudioClip[launch_voice_file_id.Length];
            launch_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/jefe/launch_1.wav");

        } else if (cc.unitSelected == 7) {
            cc.unitScriptRef.how_often_voice = 60f;//panda
            
            voice_file_id = new int[4];
            voice_sound_id = new int[voice_file_id.Length];
            cc.unitScriptRef.voice_sounds = new AudioClip[voice_file_id.Length];
            voice_file_id[0] = AndroidNativeAudio.load ("Android_Native_Audio/voices/panda/voice_1.wav");
            voice_file_id[1] = AndroidNativeAudio.load ("Android_Native_Audio/voices/panda/voice_2.wav");
            voice_file_id[2] = AndroidNativeAudio.load ("Android_Native_Audio/voices/panda/voice_3.wav");
            voice_file_id[3] = AndroidNativeAudio.load ("Android_Native_Audio/voices/panda/voice_4.wav");

            death_voice_file_id = new int[1];
            death_voice_sound_id = new int[death_voice_file_id.Length];
            cc.unitScriptRef.die_char_sound = new AudioClip[death_voice_file_id.Length];
            death_voice_file_id[0] = AndroidNativeAudio.load ("Android_Native_Audio/voices/panda/death_1.wav");

            launch_voice_file_id = new int[1];
            launch_voice_sound_id = new int[launch_voice_file_id.Length];
            cc.unitScriptRef.launch_char_sound = new AudioClip[launch_voice_file_id.Length];
            launch_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/panda/launch_1.wav");

            cc.unitScriptRef.recovery_voice_sound = new AudioClip[1];
            cc.unitScriptRef.recovery_voice_sound[0] = Resources.Load<AudioClip>("units/unit_8/survive_1");

        } else if (cc.unitSelected == 8) {
            cc.unitScriptRef.how_often_voice = 60f;//grape
            
            voice_file_id = new int[4];
            voice_sound_id = new int[voice_file_id.Length];
            cc.unitScriptRef.voice_sounds = new AudioClip[voice_file_id.Length];
            voice_file_id[0] = AndroidNativeAudio.load ("Android_Native_Audio/voices/grape/voice_1.wav");
            voice_file_id[1] = AndroidNativeAudio.load ("Android_Native_Audio/voices/grape/voice_2.wav");
            voice_file_id[2] = AndroidNativeAudio.load ("Android_Native_Audio/voices/grape/voice_3.wav");
            voice_file_id[3] = AndroidNativeAudio.load ("Android_Native_Audio/voices/grape/voice_4.wav");

            death_voice_file_id = new int[3];
            death_voice_sound_id = new int[death_voice_file_id.Length];
            cc.unitScriptRef.die_char_sound = new AudioClip[death_voice_file_id.Length];
            death_voice_file_id[0] = AndroidNativeAudio.load ("Android_Native_Audio/voices/grape/death_1.wav");
            death_voice_file_id[1] = AndroidNativeAudio.load ("Android_Native_Audio/voices/grape/launch_2.wav");
            death_voice_file_id[2] = AndroidNativeAudio.load ("Android_Native_Audio/voices/grape/launch_3.wav");

            launch_voice_file_id = new int[3];
            launch_voice_sound_id = new int[launch_voice_file_id.Length];
            cc.unitScriptRef.launch_char_sound = new AudioClip[launch_voice_file_id.Length];
            launch_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/grape/launch_1.wav");
            launch_voice_file_id[1] = AndroidNativeAudio.load("Android_Native_Audio/voices/grape/launch_2.wav");
            launch_voice_file_id[2] = AndroidNativeAudio.load("Android_Native_Audio/voices/grape/launch_3.wav");

        } else if (cc.unitSelected == 9) {
            cc.unitScriptRef.how_often_voice = 15f;//filepuff
            
            voice_file_id = new int[4];
            voice_sound_id = new int[voice_file_id.Length];
            cc.unitScriptRef.voice_sounds = new AudioClip[voice_file_id.Length];
            voice_file_id[0] = AndroidNativeAudio.load ("Android_Native_Audio/voices/pufffish/voice_1.wav");
            voice_file_id[1] = AndroidNativeAudio.load ("Android_Native_Audio/voices/pufffish/voice_2.wav");
            voice_file_id[2] = AndroidNativeAudio.load ("Android_Native_Audio/voices/pufffish/voice_3.wav");
            voice_file_id[3] = AndroidNativeAudio.load ("Android_Native_Audio/voices/pufffish/voice_4.wav");

            death_voice_file_id = new int[1];
            death_voice_sound_id = new int[death_voice_file_id.Length];
            cc.unitScriptRef.die_char_sound = new AudioClip[death_voice_file_id.Length];
            death_voice_file_id[0] = AndroidNativeAudio.load ("Android_Native_Audio/voices/pufffish/voice_2.wav");

            launch_voice_file_id = new int[1];
            launch_voice_sound_id = new int[launch_voice_file_id.Length];
            cc.unitScriptRef.launch_char_sound = new AudioClip[launch_voice_file_id.Length];
            launch_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/pufffish/launch_1.wav");

            cc.unitScriptRef.recovery_voice_sound = new AudioClip[1];
            cc.unitScriptRef.recovery_voice_sound[0] = Resources.Load<AudioClip>("units/unit_10/recovery_1");

        } else if (cc.unitSelected == 10) {
            cc.unitScriptRef.how_often_voice = 60f;//shopguy
            
            voice_file_id = new int[3];
            voice_sound_id = new int[voice_file_id.Length];
            cc.unitScriptRef.voice_sounds = new AudioClip[voice_file_id.Length];
            voice_file_id[0] = AndroidNativeAudio.load ("Android_Native_Audio/voices/shopguy/voice_1.wav");
            voice_file_id[1] = AndroidNativeAudio.load ("Android_Native_Audio/voices/shopguy/voice_2.wav");
            voice_file_id[2] = AndroidNativeAudio.load ("Android_Native_Audio/voices/shopguy/voice_3.wav");

            death_voice_file_id = new int[1];
            death_voice_sound_id = new int[death_voice_file_id.Length];
            cc.unitScriptRef.die_char_sound = new AudioClip[death_voice_file_id.Length];
            death_voice_file_id[0] = AndroidNativeAudio.load ("Android_Native_Audio/voices/shopguy/death_1.wav");

            launch_voice_file_id = new int[1];
            launch_voice_sound_id = new int[launch_voice_file_id.Length];
            cc.unitScriptRef.launch_char_sound = new AudioClip[launch_voice_file_id.Length];
            launch_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/shopguy/launch_1.wav");

        } else if (cc.unitSelected == 11) {
            cc.unitScriptRef.how_often_voice = 60f;//lizard
            
            voice_file_id = new int[3];
            voice_sound_id = new int[voice_file_id.Length];
            cc.unitScriptRef.voice_sounds = new AudioClip[voice_file_id.Length];
            voice_file_id[0] = AndroidNativeAudio.load ("Android_Native_Audio/voices/lizard/voice_1.wav");
            voice_file_id[1] = AndroidNativeAudio.load ("Android_Native_Audio/voices/lizard/voice_2.wav");
            voice_file_id[2] = AndroidNativeAudio.load ("Android_Native_Audio/voices/lizard/voice_3.wav");

            death_voice_file_id = new int[1];
            death_voice_sound_id = new int[death_voice_file_id.Length];
            cc.unitScriptRef.die_char_sound = new AudioClip[death_voice_file_id.Length];
            death_voice_file_id[0] = AndroidNativeAudio.load ("Android_Native_Audio/voices/lizard/death_1.wav");

            cc.unitScriptRef.recovery_voice_sound = new AudioClip[1];
            cc.unitScriptRef.recovery_voice_sound[0] = Resources.Load<AudioClip>("units/unit_12/survive_1");

        } else if (cc.unitSelected == 12) {
            cc.unitScriptRef.how_often_voice = 60f;//banana
            
            voice_file_id = new int[2];
            voice_sound_id = new int[voice_file_id.Length];
            cc.unitScriptRef.voice_sounds = new AudioClip[voice_file_id.Length];
            voice_file_id[0] = AndroidNativeAudio.load ("Android_Native_Audio/voices/banana/voice_1.wav");
            voice_file_id[1] = AndroidNativeAudio.load ("Android_Native_Audio/voices/banana/voice_2.wav");
       
            death_voice_file_id = new int[1];
            death_voice_sound_id = new int[death_voice_file_id.Length];
            cc.unitScriptRef.die_char_sound = new AudioClip[death_voice_file_id.Length];
            death_voice_file_id[0] = AndroidNativeAudio.load ("Android_Native_Audio/voices/banana/death_1.wav");

            launch_voice_file_id = new int[1];
            launch_voice_sound_id = new int[launch_voice_file_id.Length];
            cc.unitScriptRef.launch_char_sound = new AudioClip[launch_voice_file_id.Length];
            launch_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/banana/nanayuken.wav");

        } else if (cc.unitSelected == 13) {
            cc.unitScriptRef.how_often_voice = 80f;//monkey
            
            voice_file_id = new int[4];
            voice_sound_id = new int[voice_file_id.Length];
            cc.unitScriptRef.voice_sounds = new AudioClip[voice_file_id.Length];
            voice_file_id[0] = AndroidNativeAudio.load ("Android_Native_Audio/voices/monkey/voice_1.wav");
            voice_file_id[1] = AndroidNativeAudio.load ("Android_Native_Audio/voices/monkey/voice_2.wav");
            voice_file_id[2] = AndroidNativeAudio.load ("Android_Native_Audio/voices/monkey/voice_3.wav");
            voice_file_id[3] = AndroidNativeAudio.load ("Android_Native_Audio/voices/monkey/voice_4.wav");

            death_voice_file_id = new int[3];
            death_voice_sound_id = new int[death_voice_file_id.Length];
            cc.unitScriptRef.die_char_sound = new AudioClip[death_voice_file_id.Length];
            death_voice_file_id[0] = AndroidNativeAudio.load ("Android_Native_Audio/voices/monkey/death_1.wav");
            death_voice_file_id[1] = AndroidNativeAudio.load ("Android_Native_Audio/voices/monkey/death_1.wav");
            death_voice_file_id[2] = AndroidNativeAudio.load ("Android_Native_Audio/voices/monkey/death_1.wav");

            launch_voice_file_id = new int[2];
            launch_voice_sound_id = new int[launch_voice_file_id.Length];
            cc.unitScriptRef.launch_char_sound = new AudioClip[launch_voice_file_id.Length];
            launch_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/monkey/launch_1.wav");
            launch_voice_file_id[1] = AndroidNativeAudio.load("Android_Native_Audio/voices/monkey/launch_1.wav");

            cc.unitScriptRef.recovery_voice_sound = new AudioClip[1];
            cc.unitScriptRef.recovery_voice_sound[0] = Resources.Load<AudioClip>("units/unit_14/recovery_1");

        } else if (cc.unitSelected == 15) {
            cc.unitScriptRef.how_often_voice = 80f;//scorpion
            
            voice_file_id = new int[3];
            voice_sound_id = new int[voice_file_id.Length];
            cc.unitScriptRef.voice_sounds = new AudioClip[voice_file_id.Length];
            voice_file_id[0] = AndroidNativeAudio.load ("Android_Native_Audio/voices/scorpion/voice_1.wav");
            voice_file_id[1] = AndroidNativeAudio.load ("Android_Native_Audio/voices/scorpion/voice_2.wav");
            voice_file_id[2] = AndroidNativeAudio.load ("Android_Native_Audio/voices/scorpion/voice_3.wav");

            death_voice_file_id = new int[1];
            death_voice_sound_id = new int[death_voice_file_id.Length];
            cc.unitScriptRef.die_char_sound = new AudioClip[death_voice_file_id.Length];
            death_voice_file_id[0] = AndroidNativeAudio.load ("Android_Native_Audio/voices/scorpion/death_1.wav");

            launch_voice_file_id = new int[1];
            launch_voice_sound_id = new int[launch_voice_file_id.Length];
            cc.unitScriptRef.launch_char_sound = new AudioClip[launch_voice_file_id.Length];
            launch_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/scorpion/launch_1.wav");

            cc.unitScriptRef.recovery_voice_sound = new AudioClip[1];
            cc.unitScriptRef.recovery_voice_sound[0] = Resources.Load<AudioClip>("units/unit_16/survive_1");

        } else if (cc.unitSelected == 16) {
            cc.unitScriptRef.how_often_voice = 80f;//penguin
            
            voice_file_id = new int[3];
            voice_sound_id = new int[voice_file_id.Length];
            cc.unitScriptRef.voice_sounds = new AudioClip[voice_file_id.Length];
            voice_file_id[0] = AndroidNativeAudio.load ("Android_Native_Audio/voices/penguin/voice_1.wav");
            voice_file_id[1] = AndroidNativeAudio.load ("Android_Native_Audio/voices/penguin/voice_2.wav");
            voice_file_id[2] = AndroidNativeAudio.load ("Android_Native_Audio/voices/penguin/voice_3.wav");

        } else if (cc.unitSelected == 17) {
            cc.unitScriptRef.how_often_voice = 65f;//squirrel
            
            voice_file_id = new int[3];
            voice_sound_id = new int[voice_file_id.Length];
            cc.unitScriptRef.voice_sounds = new AudioClip[voice_file_id.Length];
            voice_file_id[0] = AndroidNativeAudio.load ("Android_Native_Audio/voices/squirrel/voice_1.wav");
            voice_file_id[1] = AndroidNativeAudio.load ("Android_Native_Audio/voices/squirrel/voice_2.wav");
            voice_file_id[2] = AndroidNativeAudio.load ("Android_Native_Audio/voices/squirrel/voice_3.wav");

            death_voice_file_id = new int[1];
            death_voice_sound_id = new int[death_voice_file_id.Length];
            cc.unitScriptRef.die_char_sound = new AudioClip[death_voice_file_id.Length];
            death_voice_file_id[0] = AndroidNativeAudio.load ("Android_Native_Audio/voices/squirrel/voice_3.wav");

            launch_voice_file_id = new int[1];
            launch_voice_sound_id = new int[launch_voice_file_id.Length];
            cc.unitScriptRef.launch_char_sound = new AudioClip[launch_voice_file_id.Length];
            launch_voice_file_id[0] = AndroidNativeAudio.load("Android_Native_Audio/voices/squirrel/launch_1.wav");

            cc.unitScriptRef.recovery_voice_sound = new AudioClip[1];
            cc.unitScriptRef.recovery_voice_sound[0] = Resources.Load<AudioClip>("units/unit_18/survive_1");

        } else if (cc.unitSelected == 18) {
            cc.unitScriptRef.how_often_voice = 5f;//dolphin
            
            voice_file_id = new int[1];
            voice_sound_id = new int[voice_file_id.Length];
            cc.unitScriptRef.voice_sounds = new AudioClip[voice_file_id.Length];
            voice_file_id[0] = AndroidNativeAudio.load ("Android_Native_Audio/voices/dolphin/voice_1.wav");

        } 

    }
			


    public void clickMenuSound() {
		
        menu_click_sound_id = AndroidNativeAudio.play (menu_click_file_id, android_sound_volume, android_sound_volume, 1, 0, 1f);

    }


    public void Play_Hit_Ground_Sound(){
        int a = UnityEngine.Random.Range (0, hit_ground_file_id.Length);
        hit_ground_sound_id[a] = AndroidNativeAudio.play (hit_ground_file_id[a], android_sound_volume, android_sound_volume, 1, 0, 1f);
    }
		

    public void Play_Gun_Sound(){
        
        int a = UnityEngine.Random.Range (0, gun_shoot_file_id.Length);
        gun_shoot_sound_id [a] = AndroidNativeAudio.play (gun_shoot_file_id [a], android_sound_volume, android_sound_volume, 1, 0, 1f);
    }

    public void Play_Gun_Reload_Sound(){
        
        gun_reload_sound_id = AndroidNativeAudio.play (gun_reload_file_id, android_sound_volume, android_sound_volume, 1, 0, 1f);
    }

    public void Play_Cant_Shoot_Sound(){
        int a = UnityEngine.Random.Range (0, cant_shoot_file_id.Length);
        cant_shoot_sound_id[a] = AndroidNativeAudio.play (cant_shoot_file_id[a], android_sound_volume, android_sound_volume, 1, 0, 1f);
    }

    public void Play_Empty_Clip_Sound(){

        empty_clip_sound_id = AndroidNativeAudio.play (empty_clip_file_id, android_sound_volume, android_sound_volume, 1, 0, 1f);
    }

    public void Play_Shop_Buy_Sound(){
        
        shop_buy_sound_id = AndroidNativeAudio.play (shop_buy_file_id, android_sound_volume, android_sound_volume, 1, 0, 1f);
    }

    public void Play_Boost_Sound(){

        boost_sound_id = AndroidNativeAudio.play (boost_file_id, android_sound_volume, android_sound_volume, 1, 0, 1f);
    }

    public void Play_Pick_Up_Cash(){

        pickup_cash_sound_id = AndroidNativeAudio.play (pickup_cash_file_id, android_sound_volume, android_sound_volume, 1, 0, 1f);
    }

    public void Play_Pick_Up_Shell(){

        pickup_shell_sound_id = AndroidNativeAudio.play (pickup_shell_file_id, android_sound_volume, android_sound_volume, 1, 0, 1f);
    }

    public void Play_Big_Explosion_Sound(){

        explosion_big_sound_id = AndroidNativeAudio.play (explosion_big_file_id, android_sound_volume, android_sound_volume, 1, 0, 1f);
    }

    public void Play_Small_Explosion_Sound(){

        explosion_small_sound_id = AndroidNativeAudio.play (explosion_small_file_id, android_sound_volume, android_sound_volume, 1, 0, 1f);
    }

    public void Play_Launch_Cannon_Sound(){

        cannon_shoot_sound_id = AndroidNativeAudio.play (cannon_shoot_file_id, android_sound_volume, android_sound_volume, 1, 0, 1f);
        AndroidNativeAudio.unload (cannon_shoot_file_id);
    }

    public void Play_Launch_Cannon_ENEMY_11_Sound(){

        cc.unitScriptRef.unit_soundsource.PlayOneShot(black_knight_cannon_shoot_sound);

    }

    public void Play_Character_Voice_Hit(){
        int a = UnityEngine.Random.Range (0, voice_file_id.Length);
        voice_sound_id[a] = AndroidNativeAudio.play (voice_file_id[a], android_sound_volume, android_sound_volume, 1, 0, 1f);
    }

    public void Play_Launch_Character_Voice_Sound(){

        int a = UnityEngine.Random.Range (0, launch_voice_file_id.Length);
        launch_voice_sound_id[a] = AndroidNativeAudio.play (launch_voice_file_id [a], android_sound_volume, android_sound_volume, 1, 0, 1f);

        for (int i = 0; i < launch_voice_file_id.Length; i++) {
            AndroidNativeAudio.unload (launch_voice_file_id[i]);
        }

    }

    public void Play_Character_Death_Voice_Sound(){

        int a = UnityEngine.Random.Range (0, death_voice_file_id.Length);
        death_voice_sound_id[a] = AndroidNativeAudio.play (death_voice_file_id [a], android_sound_volume, android_sound_volume, 1, 0, 1f);

        for (int i = 0; i < death_voice_file_id.Length; i++) {
            AndroidNativeAudio.unload (death_voice_file_id[i]);
        }
    }

    public void Play_Nabob_Die_Sound(){

        nabob_die_sound_id = AndroidNativeAudio.play (nabob_die_file_id, android_sound_volume, android_sound_volume, 1, 0, 1f);
    }

    public void Play_Potatohead_1_Sound(){
        
        potato_head_1_sound_id = AndroidNativeAudio.play (potato_head_1_file_id, android_sound_volume, android_sound_volume, 1, 0, 1f);
    }

    public void Play_Potatohead_2_Sound(){

        potato_head_2_sound_id = AndroidNativeAudio.play (potato_head_2_file_id, android_sound_volume, android_sound_volume, 1, 0, 1f);
    }



}
