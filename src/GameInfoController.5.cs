using UnityEngine;
using System.Collections.Generic;
using System;
using ArabicSupport;
using System.Xml.Serialization;

public partial class GameInfoController : MonoBehaviour {

	/// <summary>
	/// The position of each member fixes its underlying integer, starting at English = 0. Appending
	/// a language keeps every existing value. Inserting or reordering shifts the numbers, so any
	/// language stored as an integer would load as a different one.
	/// </summary>
	public enum Language {
		English, 
		French, 
		German,
		Italian, 
		Spanish, 
		Portuguese, 
		Japanese, 
		Korean, 
		Russian, 
		Arabic, 
		Chinese_Trd, 
		Chinese_Sim, 
		Thai, 
		Indonesian, 
		Turkish}

	/// <summary>
	/// Each member is a key for one translated text. Inserting in the middle renumbers every member
	/// after it, which breaks any table or lookup that relies on member order or on the integer
	/// values.
	/// </summary>
	public enum Word
	{
		//buttons
		Buy,
		okay,
		cancel,
		confirm_purchase,
		watch_ad,
		SPECIAL_OFFER,
		free,
		success,
		
		//settings panel
		Language,
		Settings,
		Enable_Music,
		Disable_Music,
		resume_game,
		give_up_game,
		credits,
		
		Guns,
		Cannons,
		OtherGoodies,
		Equip,
		Equipped,
		
		bought,
		
		cant_buy_this_until_you_buy_other_one,
		on_enter_shopper_txt_1,
		on_enter_shopper_txt_2,
		on_enter_shopper_txt_3,
		on_enter_shopper_txt_4,
		on_enter_shopper_txt_5,
		you_cant_afford_this,
		
		// name and descriptions
		cannon_4name,
		cannon_4descr,
		
		slingshot_name,
		slingshot_descr,
		
		cannon_6name,
		cannon_6descr,
		
		bow_name,
		bow_descr,
		
		cannon_1name,
		cannon_1descr,
		cannon_2name,
		cannon_2descr,
		cannon_7name,
		cannon_7descr,
		cannon_8name,
		cannon_8descr,
		cannon_9name,
		cannon_9descr,
		cannon_10name,
		cannon_10descr,
		
		gun_0name,    gun_0descr,    gun_1name,    gun_1descr,    gun_2name,    gun_2descr, 
		gun_3name,    gun_3descr,    gun_4name,    gun_4descr,    gun_5name,    gun_5descr, 
		gun_6name,    gun_6descr,    gun_7name,    gun_7descr,    gun_8name,    gun_8descr, 
		gun_9name,    gun_9descr,    gun_10name,    gun_10descr,    gun_11name,    gun_11descr, 
		gun_12name,    gun_12descr,    gun_13name,    gun_13descr,
		
		jet_1name,    jet_1descr,    jet_2name,    jet_2descr,    jet_3name,    jet_3descr, 
		jet_4name,    jet_4descr,    jet_5name,    jet_5descr,
		
		chestbomb_1name,chestbomb_1descr,chestbomb_2name,chestbomb_2descr,chestbomb_3name,chestbomb_3descr,
		
		nuke_item_name,
		nuke_item_description,
		
		booster_0name,    booster_0descr,    booster_1name,    booster_1descr,    booster_2name,    booster_2descr, 
		booster_3name,    booster_3descr,    booster_4name,    booster_4descr,    
		
		jetpacks,
		chestbombs,
		specialitems,
		boosters,
		
		stuff_explanation,
		bow_explanation, 
		
		tap_turtle_to_shoot,
		tap_outside_to_control_speed,
		unlock_a_random_char_at_100_shells,
		
		select,
		selected,
		
		roll,
		random,
		
		YourBest,
		YourDailyBest,
		DistanceReached,
		
		forDistance,
		forCashBags,
		forBloodyEnding,
		forEffort,
		for_nice_shots,
		for_shells,
		for_cash_boost,
		
		total_earned,
		
		cash_booster_bought,
		cash_booster_expired,
		not_enough_shells,
		get_your_free_cash_booster,
		
		yourenotloggedin,
		pleaselogintogetachievements,
		login , logout,
		
		youve_received_shells,
		come_pick_them_up_before_they_go,
		youve_collected_first_100_shells,
		new_present,
		
		hint_0, hint_1, hint_2, hint_3, hint_4, hint_5, hint_6, hint_7, hint_8,
		
		rate_the_game_title, rate_the_game_txt, rate, rate_later, rate_never,
		
		rewarded , you_have_been_rewarded,
		
		error , plz_dont_skip,
		
		jalrovik_roles,
		pz_roles,
		previous_game,
		
		voices_credits,
		art_assist_credits,
		programming_assist_credits,
		music_credits,
		sound_assist_credits,
		management_assist_credits,
		
		original_ttt_credits,

		//alway last
		translated_by,

	}

}

/// <summary>
/// Saved player progress. Renaming a field or changing its type can stop older saved data from
/// mapping onto it.
/// </summary>
[System.Serializable]
class PlayerData {
	//--------------------------------
	public int total_grinding_time ;
	public float distanceRecord ;
	public float distanceRecord_daily ;
	public int playerGold ;
	public int playerShells ;
	//--------------------------------
	public int number_of_times_hit_goomba ;
	public int number_of_times_hit_bombs ;
	public int number_of_times_hit_small_bird ;
	public int number_of_times_got_on_fire ;
	public int number_of_times_hit_ground_spikes ;
	public bool reached_space_achiv ;
	//--------------------------------
	public int number_of_extra_unlocked_chars ;
	public int unitSelected;
	/// <summary>
	/// Each index in this list is read as one character. The list starts null until something
	/// assigns it.
	/// </summary>
	public List<bool> boughtCharacter;
	/// <summary>
	/// The character scroller starts 200 units to the left, while the other scrollers start at 0.
	/// </summary>
	public float characterScrollerXpos = -200f;
	public bool select_random_unit_enabled ;
	/// <summary>
	/// Holds the numbers of characters not yet bought. It starts null until something assigns it.
	/// </summary>
	public List<int> available_unbought_numbers ;
	
	//--------------------------------
	public List<bool> boughtGun;
	public int selectedGun;
	public float gunScrollerXpos;
	public List<bool> boughtCannon;
	public int cannonSelected;
	public float cannonScrollerXpos;
	public int number_of_nukes_owned;
	public int number_of_times_showed_star_on_gameover_screen_tnx_to_nuke;
	//--------------------------------
	public List<bool> boughtGoodies;
	
	/// <summary>
	/// -1 is the starting value, so that "nothing chosen" differs from the valid index 0. Slots 2
	/// to 4 follow the same rule.
	/// </summary>
	public int goodie1BTNSelected = -1;
	public int goodie2BTNSelected = -1;
	public int goodie3BTNSelected = -1;
	public int goodie4BTNSelected = -1;
	public int goodiesSelected;
	public float goodiesScrollerXpos;
	//--------------------------------
	public bool hasPickedDifferentLanguage ;
	/// <summary>
	/// With no saved value this defaults to English, the first member.
	/// </summary>
	public GameInfoController.Language language ;
	public bool shop_explained_goodies_player_clicked_ok ;
	public bool char_shop_explained_player_clicked_ok ;
	public bool bow_arrow_explained_player_clicked_ok ;
	public bool youve_collected_100_shells_explained ;
	public bool first_shoot_explained ;
	public bool has_said_to_get_your_free_cash_booster ;
	public int how_many_times_has_asked_to_review_game ;
	public int how_many_times_has_gives_a_25_shells_present ;
	/// <summary>
	/// Music starts switched on for a fresh profile.
	/// </summary>
	public bool music_activated = true;

	//--------------------------------
	public bool bought_cashbooster_waiting_to_start_counter ;
	public float bought_cashbooster_which_one_time ;
	public float bought_cashbooster_which_one_percentage ;
	public bool cash_booster_has_been_activated ;
	public float cash_booster_remaining_time ;
	public int total_cash_booster_profit ;
	/// <summary>
	/// A fresh profile starts with one free cash booster available.
	/// </summary>
	public bool has_1_free_cash_boost = true;
	public int num_specialoffer_has_been_showed_in_this_game ;
	/// <summary>
	/// -1 is the starting value, so it never matches a stored real date.
	/// </summary>
	public int remember_current_date = -1 ;
	public bool Got_Distance_5km_Achiv ;
	public bool Auto_Sign_In = true;

	/// <summary>
	/// A multiplier where 1 means no change. The bombs value below follows the same rule.
	/// </summary>
	public float goomba_bonus_bounce = 1;
	public float bombs_bonus_bounce = 1;
}
