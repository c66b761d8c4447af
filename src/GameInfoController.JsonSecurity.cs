/*
 * Checks whether a piece of JSON text is exactly the game's expected configuration and records the
 * result in the shared AuthorisedJson flag, which other parts of this partial MonoBehaviour can
 * read. The check is a single whole-string comparison against a long literal that is embedded
 * right in the method, so nothing is parsed and no individual value is validated. On a match the
 * flag becomes true. On any difference the flag stays false and a warning is written to the debug
 * text label that GUIScriptRef exposes.
 */
using UnityEngine;

public partial class GameInfoController : MonoBehaviour
{
    /// <summary>
    /// Takes the raw configuration text as jsontxt and compares it against the literal with the
    /// string != operator, which is an ordinal, case-sensitive, character-by-character equality
    /// test. Every space, tab, newline, key order and value must therefore match exactly. For
    /// example, changing "time_scale" from "0.79" to "0.80", saving the file with \r\n line
    /// endings, or adding a byte-order mark or trailing newline all fail the check. A null argument
    /// also fails without throwing, because comparing null with a non-null string gives not-equal.
    /// Anyone who edits a gameplay value in the configuration must update this literal identically,
    /// or the game reports unauthorised changes.
    /// </summary>
    private void JsonSecurity(string jsontxt) {
		// The flag is cleared before comparing because the mismatch branch never assigns it.
		// Without this reset, a true value left by an earlier successful call would survive a
		// later failed call and wrongly mark changed text as authorised. With the reset, each call
		// leaves the flag reflecting only the text passed this time.
		AuthorisedJson = false;
		
		//JSON TO CHECK SAME
		if (jsontxt != "{\n" +
			"  \"IMPORTANT_GAME_PLAY_VALUES<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<\": [\n" +
			"  {\n" +
			"  \t  \"VERSION\":\n" +
			"  \t  {\n" +
			"  \t\t  \"game_version\": \"1.140\"\n" +
			"  \t  },\n" +
			"\t  \n" +
			"  \t  \"CONTROL\":\n" +
			"  \t  {\n" +
			"  \t\t  \"control_strength\": \"32\"\n" +
			"  \t  },\n" +
			"\t  \n" +
			"  \t  \"GRAVITY\":\n" +
			"  \t  {\n" +
			"  \t\t  \"unit_gravity_strength\": \"14\",\n" +
			"\t\t  \"upward_force\": \"460\",\n" +
			"\t\t  \"downward_force\": \"-320\"\n" +
			"  \t  },\n" +
			"\t  \n" +
			"  \t  \"TIME\":\n" +
			"  \t  {\n" +
			"  \t\t  \"time_scale\": \"0.79\",\n" +
			"  \t\t  \"delta_time\": \"0.004\",\n" +
			"\t\t  \"delta_time_multiplier\": \"10\"\n" +
			"  \t  },\n" +
			"\t  \n" +
			"  \t  \"TESTING\":\n" +
			"  \t  {\n" +
			"  \t\t  \"disable_all_enemies_spawn_for_testing\": \"false\",\n" +
			"  \t\t  \"automatic_shooting_gun_for_testing\": \"false\",\n" +
			"\t\t  \"automatic_cannon_shooting_at_100_percent\": \"false\",\n" +
			"\t\t  \"automatic_jetpack_testing\": \"false\",\n" +
			"\t\t  \"automatic_cash_collecting\": \"false\",\n" +
			"\t\t  \"stop_collecting_cash_((1)_when_has_enough_cash)_or_((2)_when_5_minutes_pass)\": \"1\",\n" +
			"\t\t  \"zoom_out_for_testing\": \"false\"\n" +
			"  \t  }\n" +
			"\t  \n" +
			"\t  \n" +
			"  }],\n" +
			"\n" +
			"  \"BACKGROUND_PARALLAXING_SPEEDS<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<\": [\n" +
			"  {\n" +
			"\t  \"LEVEL_SPEEDS_(pick_0_to_100_smaller_number_equals_faster_moving_bg)\": \n" +
			"\t  {\n" +
			"      \t\t\"forest_background_speed\": \"60\",\n" +
			"\t\t\t\"desert_background_speed\": \"40\",\n" +
			"\t\t\t\"city_background_speed\": \"60\",\n" +
			"\t\t\t\"snow_level_background_speed\": \"40\",\n" +
			"\t\t\t\"jungle_lava_level_background_speed\": \"60\"\n" +
			"  \t  }\n" +
			"  }],\n" +
			"\n" +
			"  \"PICKUPS<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<\": [\n" +
			"  {\n" +
			"\t  \"ALL_PICKUPS\": \n" +
			"\t  {\n" +
			"      \t\t\"chence_of_pickup_randomizer_appearance_(pick_100_to_appear_as_much_as_possible)\": \"80\",\n" +
			"\t\t\t\"chence_of_pickup_being_small_cash\": \"500\",\n" +
			"\t\t\t\"small_cash_value\": \"25\",\n" +
			"\t\t\t\"chence_of_pickup_being_big_cash\": \"500\",\n" +
			"\t\t\t\"big_cash_value\": \"50\",\n" +
			"\t\t\t\"chence_of_pickup_being_bullets\": \"10\",\n" +
			"\t\t\t\"chence_of_pickup_being_shell\": \"50\",\n" +
			"\t\t\t\"shell_value\": \"1\"\n" +
			"  \t  }\n" +
			"  }],\n" +
			"\t\n" +
			"  \"ENEMIES<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<\": [\n" +
			"  {\n" +
			"\t  \"EMPTY\": \n" +
			"\t  {\n" +
			"      \t\t\"chance_of_nothing_appearing\": \"8000\",\n" +
			"\t  \t  \t\"chance_of_nothing_appearing_in_the_air_multiplier\": \"160\",\n" +
			"\t\t\t\"chance_of_nothing_appearing_in_the_air_limiter\": \"80000\"\n" +
			"  \t  },\n" +
			"\t  \n" +
			"\t  \"GOOMBA\":\n" +
			"\t  {\n" +
			"\t      \"chance_of_appearance\": \"800\",\n" +
			"\t\t  \"chance_of_appearance_on_balloon\": \"750\",\n" +
			"\t\t  \"bounce_up\": \"100\",\n" +
			"\t\t  \"bounce_forward\": \"10\"\n" +
			"\t  },\n" +
			"  \n" +
			"\t  \"BIG_ROUND_BOMB\":\n" +
			"\t  {\n" +
			"\t      \"chance_of_appearance\": \"70\",\n" +
			"\t\t  \"bounce_up\": \"500\",\n" +
			"\t\t  \"bounce_forward\": \"120\"\n" +
			"\t  },\n" +
			"  \n" +
			"\t  \"GROUND_SPIKES\":\n" +
			"\t  {\n" +
			"\t      \"chance_of_appearance\": \"800\"\n" +
			"\t  },\n" +
			"  \n" +
			"\t  \"RED_GRIFFIN_BIRD\":\n" +
			"\t  {\n" +
			"\t      \"chance_of_appearance\": \"20\"\n" +
			"\t  },\n" +
			"  \n" +
			"\t  \"AEROPLANE (can only appear when going upwards)\":\n" +
			"\t  {\n" +
			"\t      \"chance_of_appearance\": \"300\"\n" +
			"\t  },\n" +
			"  \n" +
			"\t  \"FLYING_ROUND_SPIKES\":\n" +
			"\t  {\n" +
			"\t      \"chance_of_appearance\": \"200\"\n" +
			"\t  },\n" +
			"  \n" +
			"\t  \"SQUARE_HEAR_SQUASHER_GUY_(can_only_appear_when_going_horizontal)\":\n" +
			"\t  {\n" +
			"\t      \"chance_of_appearance\": \"350\",\n" +
			"\t\t  \"fly_underneath__forward_force\": \"120\",\n" +
			"\t\t  \"fly_underneath__up_force\": \"100\"\n" +
			"\t  },\n" +
			"  \n" +
			"\t  \"EXTRA_CANNON\":\n" +
			"\t  {\n" +
			"\t      \"chance_of_appearance\": \"40\"\n" +
			"\t  },\n" +
			"  \n" +
			"\t  \"MANY_WHITE_BIRDS (can only appear when going upwards, don't appear in space)\":\n" +
			"\t  {\n" +
			"\t      \"chance_of_appearance\": \"75\",\n" +
			"\t\t  \"bounce_up\": \"60\",\n" +
			"\t\t  \"bounce_forward\": \"0\"\n" +
			"\t  },\n" +
			"  \n" +
			"\t  \"DOG_WITH_UZIS\":\n" +
			"\t  {\n" +
			"\t      \"chance_of_appearance\": \"150\",\n" +
			"\t\t  \"bounce_up\": \"1560\",\n" +
			"\t\t  \"bounce_forward\": \"0\"\n" +
			"\t  },\n" +
			"  \n" +
			"\t  \"BLUE_CHAINSAW_GUY\":\n" +
			"\t  {\n" +
			"\t      \"chance_of_appearance\": \"110\",\n" +
			"\t\t  \"bounce_up\": \"35\",\n" +
			"\t\t  \"bounce_forward\": \"200\"\n" +
			"\t  },\n" +
			"  \n" +
			"\t  \"BROWN_POTATO_HEAD\":\n" +
			"\t  {\n" +
			"\t      \"chance_of_appearance\": \"180\",\n" +
			"\t\t  \"normal_bounce_up\": \"130\",\n" +
			"\t\t  \"normal_bounce_forward\": \"60\",\n" +
			"\t\t  \"special_bounce_up\": \"650\",\n" +
			"\t\t  \"special_bounce_forward\": \"80\",\n" +
			"\t\t  \"slow_mo_active\": \"true\"\n" +
			"\t  },\n" +
			"  \n" +
			"\t  \"UFO\":\n" +
			"\t  {\n" +
			"\t      \"chance_of_appearance\": \"250\",\n" +
			"\t\t  \"forward_speed\": \"200\",\n" +
			"\t      \"bounce_up_(when_going_too_fast_played_simply_bounces_off_ufo_like_original_ttt)\": \"200\",\n" +
			"\t\t  \"bounce_forward_(when_going_too_fast_played_simply_bounces_off_ufo_like_original_ttt)\": \"200\"\n" +
			"\t  },\n" +
			"  \n" +
			"\t  \"SMALL_FLYING_CHOPPER_BOMB\":\n" +
			"\t  {\n" +
			"\t      \"chance_of_appearance\": \"900\",\n" +
			"\t\t  \"bounce_up\": \"180\",\n" +
			"\t\t  \"bounce_forward\": \"20\"\n" +
			"\t  },\n" +
			"  \n" +
			"\t  \"SMALL_BOMB_ON_GROUND_GUY\":\n" +
			"\t  {\n" +
			"\t      \"chance_of_appearance\": \"700\",\n" +
			"\t\t  \"bounce_up\": \"180\",\n" +
			"\t\t  \"bounce_forward\": \"20\"\n" +
			"\t  },\n" +
			"  \n" +
			"\t  \"BANANA\":\n" +
			"\t  {\n" +
			"\t      \"chance_of_appearance\": \"90\",\n" +
			"\t\t  \"bounce_up\": \"400\",\n" +
			"\t\t  \"bounce_forward\": \"50\",\n" +
			"\t\t  \"slow_mo_active\": \"true\"\n" +
			"\t  },\n" +
			"  \n" +
			"\t  \"SPIKE_WALL\":\n" +
			"\t  {\n" +
			"\t      \"chance_of_appearance\": \"80\"\n" +
			"\t  },\n" +
			"  \n" +
			"\t  \"FIRE_GUY_WITH_SUNGLASSES\":\n" +
			"\t  {\n" +
			"\t      \"chance_of_appearance\": \"80\",\n" +
			"\t\t  \"bounce_up\": \"50\",\n" +
			"\t\t  \"bounce_forward\": \"70\"\n" +
			"\t  },\n" +
			"  \n" +
			"\t  \"SUN\":\n" +
			"\t  {\n" +
			"\t      \"chance_of_appearance\": \"350\",\n" +
			"\t\t  \"bounce_up\": \"70\",\n" +
			"\t\t  \"bounce_forward\": \"70\"\n" +
			"\t  },\n" +
			"\t  \n" +
			"\t  \"CAR_WITH_BOMBS\":\n" +
			"\t  {\n" +
			"\t      \"chance_of_appearance\": \"40\",\n" +
			"\t\t  \"bounce_up\": \"350\",\n" +
			"\t\t  \"bounce_forward\": \"180\"\n" +
			"\t  },\n" +
			"\t  \n" +
			"\t  \"WHALE\":\n" +
			"\t  {\n" +
			"\t      \"chance_of_appearance\": \"30\",\n" +
			"\t\t  \"whale_shoot_strength\": \"35\"\n" +
			"\t  },\n" +
			"\t  \n" +
			"\t  \"ROCK_IRON_GOLD_DIAMOND\":\n" +
			"\t  {\n" +
			"\t      \"chance_of_appearance\": \"250\",\n" +
			"\t\t  \"rock_bounce_up\": \"200\",\n" +
			"\t\t  \"rock_bounce_forward\": \"20\",\n" +
			"\t\t  \"iron_bounce_up\": \"200\",\n" +
			"\t\t  \"iron_bounce_forward\": \"30\",\n" +
			"\t\t  \"gold_bounce_up\": \"200\",\n" +
			"\t\t  \"gold_bounce_forward\": \"50\",\n" +
			"\t\t  \"diamond_bounce_up\": \"200\",\n" +
			"\t\t  \"diamond_bounce_forward\": \"70\"\n" +
			"\t  },\n" +
			"\t  \n" +
			"\t  \"KOGU (can only appear after 1000 meters)\":\n" +
			"\t  {\n" +
			"\t      \"chance_of_appearance\": \"40\",\n" +
			"\t\t  \"first_punch_strength_downward\": \"200\",\n" +
			"\t\t  \"first_punch_forward\": \"600\",\n" +
			"\t\t  \"second_kick_strength_downward\": \"-450\",\n" +
			"\t\t  \"second_kick_strength_forward\": \"0\"\n" +
			"\t  },\n" +
			"\t  \n" +
			"\t  \"TANK\":\n" +
			"\t  {\n" +
			"\t      \"chance_of_appearance\": \"50\"\n" +
			"\t  },\n" +
			"\t  \n" +
			"\t  \"BIG_METEORITE_(can_only_appear_above_350_height)\":\n" +
			"\t  {\n" +
			"\t      \"chance_of_appearance\": \"125\"\n" +
			"\t  },\n" +
			"\t  \n" +
			"\t  \"EMPTY enemy 30\":\n" +
			"\t  {\n" +
			"\t      \"chance_of_appearance\": \"0\"\n" +
			"\t  },\n" +
			"\t  \n" +
			"\t  \"empty\":\n" +
			"\t  {\n" +
			"\t      \"chance_of_appearance\": \"0\"\n" +
			"\t  },\n" +
			"\t  \n" +
			"\t  \"SINGLE_WHITE_BIRD\":\n" +
			"\t  {\n" +
			"\t      \"chance_of_appearance\": \"1000\",\n" +
			"\t\t  \"bounce_up\": \"67\",\n" +
			"\t\t  \"bounce_forward\": \"20\"\n" +
			"\t  },\n" +
			"\t  \n" +
			"\t  \"IDLE_RED_GRIFFIN_BIRD_(doesnt_attack_you)\":\n" +
			"\t  {\n" +
			"\t      \"chance_of_appearance\": \"150\",\n" +
			"\t\t  \"bounce_up\": \"200\",\n" +
			"\t\t  \"bounce_forward\": \"90\"\n" +
			"\t  },\n" +
			"\t  \n" +
			"\t  \"BLACK_BARON\":\n" +
			"\t  {\n" +
			"\t      \"chance_of_appearance\": \"120\"\n" +
			"\t  }\n" +
			"  }],\n" +
			"  \n" +
			"  \"SHOP<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<\": [\n" +
			"  {\n" +
			"\t  \"VARIOUS\":\n" +
			"\t  {\n" +
			"\t\t  \"prices_multiplier\": \"1\"\n" +
			"\t  },\n" +
			"\t  \n" +
			"\t  \"SHOP_GUY_TEXTS_ON_SHOP_ENTER\":\n" +
			"\t  {\n" +
			"\t\t  \"text_1\": \"Can I interest you in a little mayhem?\",\n" +
			"\t\t  \"text_1_face_(normal_happy_evil_worried_excited_cool)\": \"normal\",\n" +
			"\t\t  \n" +
			"\t\t  \"text_2\": \"Need something that goes boom?\",\n" +
			"\t\t  \"text_2_face_(normal_happy_evil_worried_excited_cool)\": \"cool\",\n" +
			"\t\t  \n" +
			"\t\t  \"text_3\": \"Whacha in for?\",\n" +
			"\t\t  \"text_3_face_(normal_happy_evil_worried_excited_cool)\": \"cool\",\n" +
			"\t\t  \n" +
			"\t\t  \"text_4\": \"I got something special in the back!\",\n" +
			"\t\t  \"text_4_face_(normal_happy_evil_worried_excited_cool)\": \"evil\",\n" +
			"\t\t  \n" +
			"\t\t  \"text_5\": \"No documentation is best...\",\n" +
			"\t\t  \"text_5_face_(normal_happy_evil_worried_excited_cool)\": \"worried\"\n" +
			"\t  }\n" +
			"  }],\n" +
			"  \n" +
			"  \"CANNONS<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<\": [\n" +
			"  {\n" +
			"\t \"#3_CRAPPY_OLD_LOOKING_CANNON\":\n" +
			"\t  {\n" +
			"\t\t  \"item_name_(in_shop)\": \"The Patriot\",\n" +
			"\t\t  \"item_description_(in_shop)\": \"Found this baby in a museum a while back. It still works...I think.\",\n" +
			"\t\t  \"shop_guys_face_(normal_happy_evil_worried_excited_cool)\": \"normal\",\n" +
			"\t\t  \"price\": \"12000\",\n" +
			"\t      \"shoot_power\": \"85\",\n" +
			"\t\t  \"aim_rotation_speed\": \"200\"\n" +
			"\t  },\n" +
			"\t  \n" +
			"\t  \"#2_GIANT_SLINGSHOT\":\n" +
			"\t  {\n" +
			"\t\t  \"item_name_(in_shop)\": \"Goliath\",\n" +
			"\t\t  \"item_description_(in_shop)\": \"Careful where you aim that thing! You might take out a house!\",\n" +
			"\t\t  \"shop_guys_face_(normal_happy_evil_worried_excited_cool)\": \"happy\",\n" +
			"\t\t  \"price\": \"4000\",\n" +
			"\t      \"shoot_power\": \"4\"\n" +
			"\t  },\n" +
			"\t  \n" +
			"\t  \"#1_CRAPPY_VIOLET_IRON_CANNON_(free)\":\n" +
			"\t  {\n" +
			"\t\t  \"item_name_(in_shop)\": \"Circus Tosser\",\n" +
			"\t\t  \"item_description_(in_shop)\": \"You keep it.. I don't think the clowns are looking for it anymore.\",\n" +
			"\t\t  \"shop_guys_face_(normal_happy_evil_worried_excited_cool)\": \"cool\",\n" +
			"\t\t  \"price\": \"0\",\n" +
			"\t      \"shoot_power\": \"25\",\n" +
			"\t\t  \"aim_rotation_speed\": \"160\"\n" +
			"\t  },\n" +
			"\t  \n" +
			"\t  \"#4_BOW\":\n" +
			"\t  {\n" +
			"\t\t  \"item_name_(in_shop)\": \"The Locksley\",\n" +
			"\t\t  \"item_description_(in_shop)\": \"Just...pretend you're aiming at an apple. Except this time, you get to BE the apple!\",\n" +
			"\t\t  \"shop_guys_face_(normal_happy_evil_worried_excited_cool)\": \"cool\",\n" +
			"\t\t  \"price\": \"35000\",\n" +
			"\t      \"bow_power_(different_mechanic_so_this_number_is_not_related_to_cannon_numbers)\": \"1010\",\n" +
			"\t      \"arrow_booster_number_of_explosions\": \"6\",\n" +
			"\t      \"arrow_booster_forward_power\": \"80\",\n" +
			"\t      \"arrow_booster_upward_power\": \"52\"\n" +
			"\t  },\n" +
			"\t  \n" +
			"\t  \"#5_BLACK_METAL_CANNON\":\n" +
			"\t  {\n" +
			"\t\t  \"item_name_(in_shop)\": \"Dark Knight\",\n" +
			"\t\t  \"item_description_(in_shop)\": \"Cool thing about this one. If you buy it, it can come back to save you by appearing on the battlefield!\",\n" +
			"\t\t  \"shop_guys_face_(normal_happy_evil_worried_excited_cool)\": \"happy\",\n" +
			"\t\t  \"price\": \"60000\",\n" +
			"\t      \"shoot_power\": \"175\",\n" +
			"\t\t  \"aim_rotation_speed\": \"6\"\n" +
			"\t  },\n" +
			"\t  \n" +
			"\t  \"#7_WHITE_METAL_CANNON\":\n" +
			"\t  {\n" +
			"\t\t  \"item_name_(in_shop)\": \"Zeus 2000\",\n" +
			"\t\t  \"item_description_(in_shop)\": \"Need a little spark to brighten up your day? Buying this cannon will charge all timed boosters, making them last twice as long!\",\n" +
			"\t\t  \"shop_guys_face_(normal_happy_evil_worried_excited_cool)\": \"cool\",\n" +
			"\t\t  \"price\": \"120000\",\n" +
			"\t      \"shoot_power\": \"278\",\n" +
			"\t\t  \"aim_rotation_speed\": \"6\"\n" +
			"\t  },\n" +
			"\t  \n" +
			"\t  \"#6_BALlISTA\":\n" +
			"\t  {\n" +
			"\t\t  \"item_name_(in_shop)\": \"Shish Kebab\",\n" +
			"\t\t  \"item_description_(in_shop)\": \"Is it just me or are we getting a little medieval in here? No? Should I light up the grill then? Maybe pop a shrimp on the bar-b? \",\n" +
			"\t\t  \"shop_guys_face_(normal_happy_evil_worried_excited_cool)\": \"happy\",\n" +
			"\t\t  \"price\": \"90000\",\n" +
			"\t      \"shoot_power_(mechanic_related_to_cannons_but_has_a_heavy_spear_attached_which_affect_power)\": \"232\",\n" +
			"\t\t  \"aim_rotation_speed\": \"2\"\n" +
			"\t  },\n" +
			"\t  \n" +
			"\t  \"#10_GOLDEN_CANNON\":\n" +
			"\t  {\n" +
			"\t\t  \"item_name_(in_shop)\": \"Golden Boy\",\n" +
			"\t\t  \"item_description_(in_shop)\": \"This Golden boy will give you a one way trip to Valhalla. You will ride eternal, Shiny and Gold!!\",\n" +
			"\t\t  \"shop_guys_face_(normal_happy_evil_worried_excited_cool)\": \"excited\",\n" +
			"\t\t  \"price\": \"1600000\",\n" +
			"\t      \"shoot_power\": \"911\",\n" +
			"\t\t  \"aim_rotation_speed\": \"3\"\n" +
			"\t  },\n" +
			"\t  \n" +
			"\t  \"#8_TANK_CANNON\":\n" +
			"\t  {\n" +
			"\t\t  \"item_name_(in_shop)\": \"The Great White\",\n" +
			"\t\t  \"item_description_(in_shop)\": \"To crush your enemies, see them driven before you, and hear the lamentation of their... What was the line again?\",\n" +
			"\t\t  \"shop_guys_face_(normal_happy_evil_worried_excited_cool)\": \"worried\",\n" +
			"\t\t  \"price\": \"300000\",\n" +
			"\t      \"shoot_power\": \"385\",\n" +
			"\t\t  \"aim_rotation_speed\": \"1.2\"\n" +
			"\t  },\n" +
			"\t  \n" +
			"\t  \"#8_GREEN_SUPER_CANNON\":\n" +
			"\t  {\n" +
			"\t\t  \"item_name_(in_shop)\": \"The Mighty Pickle\",\n" +
			"\t\t  \"item_description_(in_shop)\": \"This decommisioned artilery cannon used to launch nukes back in its hay day. Now we just use it for launching defensless creatures.\",\n" +
			"\t\t  \"shop_guys_face_(normal_happy_evil_worried_excited_cool)\": \"cool\",\n" +
			"\t\t  \"price\": \"700000\",\n" +
			"\t      \"shoot_power\": \"665\",\n" +
			"\t\t  \"aim_rotation_speed\": \"0.34\"\n" +
			"\t  }\n" +
			"  }],\n" +
			"  \n" +
			"  \"GUNS<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<\": [\n" +
			"  {\n" +
			"\t  \"#1_SLINGSHOT_(free)\":\n" +
			"\t  {\n" +
			"\t\t  \"item_name_(in_shop)\": \"Slingshot\",\n" +
			"\t\t  \"item_description_(in_shop)\": \"I broke out my neighbour's window with one of these as a kid...He deserved it.\",\n" +
			"\t\t  \"shop_guys_face_(normal_happy_evil_worried_excited_cool)\": \"evil\",\n" +
			"\t\t  \"price\": \"0\",\n" +
			"\t      \"shoot_power_forward\": \"1\",\n" +
			"\t\t  \"shoot_power_upward\": \"1\",\n" +
			"\t      \"number_of_bullets\": \"3\",\n" +
			"\t\t  \"gun_reload_speed_(smaller_number_equals_slower_reload)\": \"66\",\n" +
			"\t\t  \"gun_amplification\": \"0.5\"\n" +
			"\t  },\n" +
			"\t  \n" +
			"\t  \"#2_COWBOY_GUN\":\n" +
			"\t  {\n" +
			"\t\t  \"item_name_(in_shop)\": \"Rustic Revolver\",\n" +
			"\t\t  \"item_description_(in_shop)\": \"Ahh, a classic. Only carries 4 rounds, but each packs a nice punch for the price.\",\n" +
			"\t\t  \"shop_guys_face_(normal_happy_evil_worried_excited_cool)\": \"cool\",\n" +
			"\t\t  \"price\": \"2000\",\n" +
			"\t      \"shoot_power_forward\": \"3\",\n" +
			"\t\t  \"shoot_power_upward\": \"7\",\n" +
			"\t      \"number_of_bullets\": \"4\",\n" +
			"\t\t  \"gun_reload_speed_(smaller_number_equals_slower_reload)\": \"50\",\n" +
			"\t\t  \"gun_amplification\": \"0.5\"\n" +
			"\t  },\n" +
			"\t  \n" +
			"\t  \"#3_GLOCK\":\n" +
			"\t  {\n" +
			"\t\t  \"item_name_(in_shop)\": \"Midnight Pistol\",\n" +
			"\t\t  \"item_description_(in_shop)\": \"For those nights where you don't want anyone to know you're packing heat. Not as strong as the rustic revolver, but the extra bullets come in handy.\",\n" +
			"\t\t  \"shop_guys_face_(normal_happy_evil_worried_excited_cool)\": \"cool\",\n" +
			"\t\t  \"price\": \"10000\",\n" +
			"\t      \"shoot_power_forward\": \"4\",\n" +
			"\t\t  \"shoot_power_upward\": \"3\",\n" +
			"\t      \"number_of_bullets\": \"5\",\n" +
			"\t\t  \"gun_reload_speed_(smaller_number_equals_slower_reload)\": \"100\",\n" +
			"\t\t  \"gun_amplification\": \"0.5\"\n" +
			"\t  },\n" +
			"\t  \n" +
			"\t  \"#6_UZI_(automatic)\":\n" +
			"\t  {\n" +
			"\t\t  \"item_name_(in_shop)\": \"Savage Submachine Gun\",\n" +
			"\t\t  \"item_description_(in_shop)\": \"Sometimes faster is better than stronger. More ammo, and no reload delays.\",\n" +
			"\t\t  \"shop_guys_face_(normal_happy_evil_worried_excited_cool)\": \"happy\",\n" +
			"\t\t  \"price\": \"40000\",\n" +
			"\t      \"shoot_power_forward\": \"3\",\n" +
			"\t\t  \"shoot_power_upward\": \"2\",\n" +
			"\t      \"number_of_bullets\": \"12\",\n" +
			"\t\t  \"gun_amplification\": \"0.1\"\n" +
			"\t  },\n" +
			"\t  \n" +
			"\t  \"#5_LONG_RIFLE\":\n" +
			"\t  {\n" +
			"\t\t  \"item_name_(in_shop)\": \"Great Grandpa's Rifle\",\n" +
			"\t\t  \"item_description_(in_shop)\": \"This belonged to my great great grandfather, must be worth a lot by now...\",\n" +
			"\t\t  \"shop_guys_face_(normal_happy_evil_worried_excited_cool)\": \"cool\",\n" +
			"\t\t  \"price\": \"20000\",\n" +
			"\t      \"shoot_power_forward\": \"40\",\n" +
			"\t\t  \"shoot_power_upward\": \"50\",\n" +
			"\t      \"number_of_bullets\": \"5\",\n" +
			"\t\t  \"gun_reload_speed_(smaller_number_equals_slower_reload)\": \"30\",\n" +
			"\t\t  \"gun_amplification\": \"0.5\"\n" +
			"\t  },\n" +
			"\t  \n" +
			"\t  \"#4_SHOTGUN\":\n" +
			"\t  {\n" +
			"\t\t  \"item_name_(in_shop)\": \"Rosewood Boomstick\",\n" +
			"\t\t  \"item_description_(in_shop)\": \"This is my BOOMSTICK! Shop smart. Shop S-Mart.\",\n" +
			"\t\t  \"shop_guys_face_(normal_happy_evil_worried_excited_cool)\": \"excited\",\n" +
			"\t\t  \"price\": \"16000\",\n" +
			"\t      \"shoot_power_forward\": \"32\",\n" +
			"\t\t  \"shoot_power_upward\": \"40\",\n" +
			"\t      \"number_of_bullets\": \"4\",\n" +
			"\t\t  \"gun_reload_speed_(smaller_number_equals_slower_reload)\": \"32\",\n" +
			"\t\t  \"gun_amplification\": \"0.5\"\n" +
			"\t  },\n" +
			"\t  \n" +
			"\t  \"#11_LONG_BARREL_PINK_GUN\":\n" +
			"\t  {\n" +
			"\t\t  \"item_name_(in_shop)\": \"Lady Killer\",\n" +
			"\t\t  \"item_description_(in_shop)\": \"Always treat your Lady with care. Hold her, caress her, squeeze her trigger. You feel me?\",\n" +
			"\t\t  \"shop_guys_face_(normal_happy_evil_worried_excited_cool)\": \"cool\",\n" +
			"\t\t  \"price\": \"250000\",\n" +
			"\t      \"shoot_power_forward\": \"1700\",\n" +
			"\t\t  \"shoot_power_upward\": \"160\",\n" +
			"\t      \"number_of_bullets\": \"5\",\n" +
			"\t\t  \"gun_reload_speed_(smaller_number_equals_slower_reload)\": \"20\",\n" +
			"\t\t  \"gun_amplification\": \"0.5\"\n" +
			"\t  },\n" +
			"\t  \n" +
			"\t  \"#7_DESERT_EAGLE\":\n" +
			"\t  {\n" +
			"\t\t  \"item_name_(in_shop)\": \"Lone Eagle\",\n" +
			"\t\t  \"item_description_(in_shop)\": \"Fire it wrong and it might take off your shoulder!\",\n" +
			"\t\t  \"shop_guys_face_(normal_happy_evil_worried_excited_cool)\": \"excited\",\n" +
			"\t\t  \"price\": \"65000\",\n" +
			"\t      \"shoot_power_forward\": \"140\",\n" +
			"\t\t  \"shoot_power_upward\": \"190\",\n" +
			"\t      \"number_of_bullets\": \"5\",\n" +
			"\t\t  \"gun_reload_speed_(smaller_number_equals_slower_reload)\": \"18\",\n" +
			"\t\t  \"gun_amplification\": \"0.2\"\n" +
			"\t  },\n" +
			"\t  \n" +
			"\t  \"#9_AUTOMATIC_SHOTGUN_(automatic)\":\n" +
			"\t  {\n" +
			"\t\t  \"item_name_(in_shop)\": \"Street Sweeper\",\n" +
			"\t\t  \"item_description_(in_shop)\": \"This automatic police shotgun never comes with the same amount of bullets, the less you get, the more powerful they get.\",\n" +
			"\t\t  \"shop_guys_face_(normal_happy_evil_worried_excited_cool)\": \"cool\",\n" +
			"\t\t  \"price\": \"140000\",\n" +
			"\t\t  \"gun_amplification\": \"0.5\"\n" +
			"\t  },\n" +
			"\t  \n" +
			"\t  \"#12_AK_47_(automatic)\":\n" +
			"\t  {\n" +
			"\t\t  \"item_name_(in_shop)\": \"Ak-47\",\n" +
			"\t\t  \"item_description_(in_shop)\": \"This is the most popular gun in the world! It'd pop you full of lead before you even knew what was going on.\",\n" +
			"\t\t  \"shop_guys_face_(normal_happy_evil_worried_excited_cool)\": \"evil\",\n" +
			"\t\t  \"price\": \"500000\",\n" +
			"\t      \"shoot_power_forward\": \"150\",\n" +
			"\t\t  \"shoot_power_upward\": \"60\",\n" +
			"\t      \"number_of_bullets\": \"20\",\n" +
			"\t\t  \"gun_amplification\": \"0.05\"\n" +
			"\t  },\n" +
			"\t  \n" +
			"\t  \"#8_M4A4_(automatic)\":\n" +
			"\t  {\n" +
			"\t\t  \"item_name_(in_shop)\": \"Assault Rifle\",\n" +
			"\t\t  \"item_description_(in_shop)\": \"The prime choice for any freedom loving citizen. It's a very strong rifle, and it holds a lot of ammunition. Perfect for defending your freedoms!\",\n" +
			"\t\t  \"shop_guys_face_(normal_happy_evil_worried_excited_cool)\": \"happy\",\n" +
			"\t\t  \"price\": \"120000\",\n" +
			"\t      \"shoot_power_forward\": \"11\",\n" +
			"\t\t  \"shoot_power_upward\": \"4\",\n" +
			"\t      \"number_of_bullets\": \"16\",\n" +
			"\t\t  \"gun_amplification\": \"0.05\"\n" +
			"\t  },\n" +
			"\t  \n" +
			"\t  \"#10_BLACK_SUPER_SNIPER_RIFLE_(automatic)\":\n" +
			"\t  {\n" +
			"\t\t  \"item_name_(in_shop)\": \".50 Cal BlackSniper\",\n" +
			"\t\t  \"item_description_(in_shop)\": \"I got this Sniper Rifle from someone who claimed to be from the future! I kinda think he was a robot too...\",\n" +
			"\t\t  \"shop_guys_face_(normal_happy_evil_worried_excited_cool)\": \"excited\",\n" +
			"\t\t  \"price\": \"180000\",\n" +
			"\t      \"shoot_power_forward\": \"220\",\n" +
			"\t\t  \"shoot_power_upward\": \"60\",\n" +
			"\t      \"number_of_bullets\": \"10\",\n" +
			"\t\t  \"gun_amplification\": \"0.3\"\n" +
			"\t  },\n" +
			"\t  \n" +
			"\t  \"#13_BAZOOKA\":\n" +
			"\t  {\n" +
			"\t\t  \"item_name_(in_shop)\": \"Big Momma\",\n" +
			"\t\t  \"item_description_(in_shop)\": \"Who doesn't love Bazookas?! This baby launches 3 rockets a time! Don't ask how that works, it just does!\",\n" +
			"\t\t  \"shop_guys_face_(normal_happy_evil_worried_excited_cool)\": \"evil\",\n" +
			"\t\t  \"price\": \"600000\",\n" +
			"\t      \"shoot_power_forward\": \"2300\",\n" +
			"\t\t  \"shoot_power_upward\": \"220\",\n" +
			"\t      \"spawned_rocket_power_forward\": \"400\",\n" +
			"\t\t  \"spawned_rocket_power_upward\": \"30\",\n" +
			"\t      \"number_of_bullets\": \"6\",\n" +
			"\t\t  \"gun_reload_speed_(smaller_number_equals_slower_reload)\": \"6\",\n" +
			"\t\t  \"gun_amplification\": \"0.05\"\n" +
			"\t  },\n" +
			"\t  \n" +
			"\t  \"#14_GOLDEN_PISTOL\":\n" +
			"\t  {\n" +
			"\t\t  \"item_name_(in_shop)\": \"The Golden Pistol\",\n" +
			"\t\t  \"item_description_(in_shop)\": \"This is the ultimate weapon, only one in the whole universe, you curious how it ended up in my hands? It's a story for another day.\",\n" +
			"\t\t  \"shop_guys_face_(normal_happy_evil_worried_excited_cool)\": \"worried\",\n" +
			"\t\t  \"price\": \"1500000\",\n" +
			"\t      \"shoot_power_forward\": \"2650\",\n" +
			"\t\t  \"shoot_power_upward\": \"500\",\n" +
			"\t      \"number_of_bullets\": \"7\",\n" +
			"\t\t  \"gun_reload_speed_(smaller_number_equals_slower_reload)\": \"48\",\n" +
			"\t\t  \"gun_amplification\": \"0.05\"\n" +
			"\t  }\n" +
			"  }],\n" +
			"  \n" +
			"  \"GOODIES<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<\": [\n" +
			"  {\n" +
			"\t  \"CHEAP_SODA_JETPACK\":\n" +
			"\t  {\n" +
			"\t\t  \"item_name_(in_shop)\": \"Soda Jetpack\",\n" +
			"\t\t  \"item_description_(in_shop)\": \"A simple carbonated soft drink mixed with some breath mints makes one very nice jetpack!\",\n" +
			"\t\t  \"shop_guys_face_(normal_happy_evil_worried_excited_cool)\": \"cool\",\n" +
			"\t\t  \"price\": \"8000\",\n" +
			"\t      \"jetpack_power\": \"17\",\n" +
			"\t      \"jetpack_x_max_speed\": \"8000000\",\n" +
			"\t\t  \"jetpack_y_max_speed\": \"3000000\",\n" +
			"\t\t  \"time_active\": \"1\",\n" +
			"\t      \"number_of_available_reuses\": \"1\"\n" +
			"\t  },\n" +
			"\t  \n" +
			"\t  \"CHEAP_METAL_JETPACK\":\n" +
			"\t  {\n" +
			"\t\t  \"item_name_(in_shop)\": \"Rusty RockPack\",\n" +
			"\t\t  \"item_description_(in_shop)\": \"This jetpack has a lot of wear and tear on it, but it's still a good choice!\",\n" +
			"\t\t  \"shop_guys_face_(normal_happy_evil_worried_excited_cool)\": \"worried\",\n" +
			"\t\t  \"price\": \"23000\",\n" +
			"\t      \"jetpack_power\": \"30\",\n" +
			"\t      \"jetpack_x_max_speed\": \"300000\",\n" +
			"\t\t  \"jetpack_y_max_speed\": \"300000\",\n" +
			"\t\t  \"time_active\": \"2\",\n" +
			"\t      \"number_of_available_reuses\": \"1\"\n" +
			"\t  },\n" +
			"\n" +
			"\t  \"COOL_ROCKETS_JETPACK\":\n" +
			"\t  {\n" +
			"\t\t  \"item_name_(in_shop)\": \"Rocket Pack\",\n" +
			"\t\t  \"item_description_(in_shop)\": \"Take to the skies like a super hero with this Rocket Pack. Carefull with the exhaust though, it'll burn off your hand!\",\n" +
			"\t\t  \"shop_guys_face_(normal_happy_evil_worried_excited_cool)\": \"excited\",\n" +
			"\t\t  \"price\": \"70000\",\n" +
			"\t      \"jetpack_power\": \"40\",\n" +
			"\t      \"jetpack_x_max_speed\": \"15000000\",\n" +
			"\t\t  \"jetpack_y_max_speed\": \"50000000\",\n" +
			"\t\t  \"time_active\": \"5\",\n" +
			"\t      \"number_of_available_reuses\": \"1\"\n" +
			"\t  },\n" +
			"\t  \n" +
			"\t  \"LONG_ROCKET_JETPACK\":\n" +
			"\t  {\n" +
			"\t\t  \"item_name_(in_shop)\": \".22 Raptor Missle\",\n" +
			"\t\t  \"item_description_(in_shop)\": \"Not exactly made to be a Jetpack, but it'll take you to space. Has a lot of fuel and a powerful engine.\",\n" +
			"\t\t  \"shop_guys_face_(normal_happy_evil_worried_excited_cool)\": \"normal\",\n" +
			"\t\t  \"price\": \"200000\",\n" +
			"\t      \"jetpack_power\": \"70\",\n" +
			"\t      \"jetpack_x_max_speed\": \"500000\",\n" +
			"\t\t  \"jetpack_y_max_speed\": \"500000\",\n" +
			"\t\t  \"time_active\": \"4\",\n" +
			"\t      \"number_of_available_reuses\": \"1\"\n" +
			"\t  },\n" +
			"\t  \n" +
			"\t  \"SUPER_BIG_SODA_JETPACK\":\n" +
			"\t  {\n" +
			"\t\t  \"item_name_(in_shop)\": \"SUPER SODA PACK\",\n" +
			"\t\t  \"item_description_(in_shop)\": \"This abomination is active for a very short time but the power of it will blow you into space and beyond.\",\n" +
			"\t\t  \"shop_guys_face_(normal_happy_evil_worried_excited_cool)\": \"excited\",\n" +
			"\t\t  \"price\": \"400000\",\n" +
			"\t      \"jetpack_power\": \"100\",\n" +
			"\t      \"jetpack_x_max_speed\": \"80000\",\n" +
			"\t\t  \"jetpack_y_max_speed\": \"80000\",\n" +
			"\t\t  \"time_active\": \"3\",\n" +
			"\t      \"number_of_available_reuses\": \"1\"\n" +
			"\t  },\n" +
			"\t  \n" +
			"\t  \"CHEST_BOMB_1\":\n" +
			"\t  {\n" +
			"\t\t  \"item_name_(in_shop)\": \"Small Chest Bomb\",\n" +
			"\t\t  \"item_description_(in_shop)\": \"Hide it away somewhere safe, and with a click of a button.. KABAM!!\",\n" +
			"\t\t  \"shop_guys_face_(normal_happy_evil_worried_excited_cool)\": \"happy\",\n" +
			"\t\t  \"price\": \"6000\",\n" +
			"\t      \"upward_force_power\": \"200\",\n" +
			"\t\t  \"forward_force_power\": \"20\",\n" +
			"\t      \"number_of_available_reuses\": \"1\"\n" +
			"\t  },\n" +
			"\t  \n" +
			"\t  \"CHEST_BOMB_2\":\n" +
			"\t  {\n" +
			"\t\t  \"item_name_(in_shop)\": \"Land Mine\",\n" +
			"\t\t  \"item_description_(in_shop)\": \"I rigged a land-mine to work as a Chest Bomb...seems to work really well!\",\n" +
			"\t\t  \"shop_guys_face_(normal_happy_evil_worried_excited_cool)\": \"excited\",\n" +
			"\t\t  \"price\": \"50000\",\n" +
			"\t      \"upward_force_power\": \"500\",\n" +
			"\t\t  \"forward_force_power\": \"20\",\n" +
			"\t      \"number_of_available_reuses\": \"1\"\n" +
			"\t  },\n" +
			"\t  \n" +
			"\t  \"CHEST_BOMB_3\":\n" +
			"\t  {\n" +
			"\t\t  \"item_name_(in_shop)\": \"T.N.T. Explosives\",\n" +
			"\t\t  \"item_description_(in_shop)\": \"I synthesized the T.N.T. myself. Go now, and show the world what Ackbar is all about.\",\n" +
			"\t\t  \"shop_guys_face_(normal_happy_evil_worried_excited_cool)\": \"cool\",\n" +
			"\t\t  \"price\": \"160000\",\n" +
			"\t      \"upward_force_power\": \"800\",\n" +
			"\t\t  \"forward_force_power\": \"200\",\n" +
			"\t      \"number_of_available_reuses\": \"1\"\n" +
			"\t  },\n" +
			"\t  \n" +
			"\t  \"NUKE_(consumable)\":\n" +
			"\t  {\n" +
			"\t\t  \"item_name_(in_shop)\": \"Nuclear Bomb\",\n" +
			"\t\t  \"item_description_(in_shop)\": \"Ever wondered where the Weapons of Mass Destruction went? Good for only one use! (MAX: 5)\",\n" +
			"\t\t  \"shop_guys_face_(normal_happy_evil_worried_excited_cool)\": \"evil\",\n" +
			"\t\t  \"price\": \"75000\",\n" +
			"\t      \"upward_force_power\": \"2000\",\n" +
			"\t\t  \"forward_force_power\": \"2500\"\n" +
			"\t  },\n" +
			"\t  \n" +
			"\t  \"LIGHTNESS_BOOSTER\":\n" +
			"\t  {\n" +
			"\t\t  \"item_name_(in_shop)\": \"Superhero Cape\",\n" +
			"\t\t  \"item_description_(in_shop)\": \"You can't really be Superman with this cape, but it'll make you fall slower!\",\n" +
			"\t\t  \"shop_guys_face_(normal_happy_evil_worried_excited_cool)\": \"normal\",\n" +
			"\t\t  \"price\": \"80000\",\n" +
			"\t\t  \"time_active\": \"5\",\n" +
			"\t      \"number_of_available_reuses\": \"1\"\n" +
			"\t  },\n" +
			"\t  \n" +
			"\t  \"MATCHES_BOOSTER\":\n" +
			"\t  {\n" +
			"\t\t  \"item_name_(in_shop)\": \"Matches\",\n" +
			"\t\t  \"item_description_(in_shop)\": \"You can light yourself on fire with this up to three times. Why you would do that to yourself? I have no idea! Go play with matches!\",\n" +
			"\t\t  \"shop_guys_face_(normal_happy_evil_worried_excited_cool)\": \"evil\",\n" +
			"\t\t  \"price\": \"225000\",\n" +
			"\t      \"number_of_available_reuses\": \"3\"\n" +
			"\t  },\n" +
			"\t  \n" +
			"\t  \"SHIELD_BOOSTER_(automatic)\":\n" +
			"\t  {\n" +
			"\t\t  \"item_name_(in_shop)\": \"Shield\",\n" +
			"\t\t  \"item_description_(in_shop)\": \"This shield generates a forcefield that will save you from any dangers...for about a minute. It...has a small battery.\",\n" +
			"\t\t  \"shop_guys_face_(normal_happy_evil_worried_excited_cool)\": \"cool\",\n" +
			"\t\t  \"price\": \"150000\",\n" +
			"\t\t  \"shield_active_timer\": \"30\"\n" +
			"\t  },\n" +
			"\t  \n" +
			"\t  \"CRITICAL_POWEFUL_BULLETS\":\n" +
			"\t  {\n" +
			"\t\t  \"item_name_(in_shop)\": \"Critical Bullets\",\n" +
			"\t\t  \"item_description_(in_shop)\": \"This boost heats up your bullets making their impact power increase by 350%. It also has a small battery.\",\n" +
			"\t\t  \"shop_guys_face_(normal_happy_evil_worried_excited_cool)\": \"excited\",\n" +
			"\t\t  \"price\": \"350000\",\n" +
			"\t\t  \"bullet_power_percentage_increase\": \"200\",\n" +
			"\t\t  \"active_timer\": \"2\",\n" +
			"\t\t  \"number_of_available_reuses\": \"1\"\n" +
			"\t  },\n" +
			"\t  \n" +
			"\t  \"RELOAD_BULLETS\":\n" +
			"\t  {\n" +
			"\t\t  \"item_name_(in_shop)\": \"Extended Clip\",\n" +
			"\t\t  \"item_description_(in_shop)\": \"This adds an extra bullet to any gun! Yes, even the more powerfull guns!\",\n" +
			"\t\t  \"shop_guys_face_(normal_happy_evil_worried_excited_cool)\": \"happy\",\n" +
			"\t\t  \"price\": \"25000\",\n" +
			"\t\t  \"number_of_available_reuses\": \"1\"\n" +
			"\t  }\n" +
			"  }]\n" +
			"}") {
			// This path is reached whenever the text differs from the literal in any character,
			// including whitespace the eye cannot see. The debug label's GameObject is activated
			// so the message is actually visible to the player, since an inactive object's text is
			// not drawn. This method does not itself halt gameplay. It only leaves AuthorisedJson
			// false and shows the message, so stopping play relies on whatever reads that flag.
			GUIScriptRef.debug_text.gameObject.SetActive(true);
			// The message is fixed and says nothing about where the texts differ. To locate a
			// mismatch, compare the loaded text with the literal directly, for instance by their
			// lengths and the first index at which the characters differ.
			GUIScriptRef.debug_text.text = "Unauthorised json changes, game cannot continue.";
		} else {
			// The flag is set only after the exact match succeeds, so true means the input was
			// identical to the embedded literal at the moment of this call. Calling again with
			// different text resets the flag first, so a stale true is never kept.
			AuthorisedJson = true;
		}
	}
}
