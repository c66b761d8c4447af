/*
 * Fills the controller's tuning fields from the parsed data in jsonDataConvert: enemy spawn
 * chances and forces, cannon, gun and goodie shop entries, gameplay and testing switches, pickup
 * chances, shop dialogue and background speeds. LoadJsonValues reads each entry as text and
 * converts it itself with int.Parse, bool.Parse, or float.Parse under the invariant culture, so
 * one badly formatted value throws and stops the load partway. After the raw reads it works out
 * cumulative start offsets and totals that split the enemy and pickup chances into ranges. It then
 * multiplies every shop price by prices_multiplier and rounds it up. Only after that does it call
 * SetTranslatedWords, refill the screen name list and enable notifications_script_ref.
 */
using UnityEngine;
using System.Globalization;

using UnityEngine.UI;

public partial class GameInfoController : MonoBehaviour {
	

	/// <summary>
	/// Reads the data top to bottom in a fixed order, and later steps depend on earlier ones. The
	/// offset sums must come after the chance reads they add up, and the price scaling must come
	/// after both the price reads and the prices_multiplier read. jsonDataConvert must already hold
	/// the parsed data when this is called. If any parse throws, every field assigned after it
	/// keeps the value it held before, and SetTranslatedWords and the notifications step at the end
	/// are skipped.
	/// </summary>
	private void LoadJsonValues(){

		// Every lookup takes element 0 of a section, then a row index inside it. In ENEMIES, row 0
		// holds the chances that nothing appears, and the rows from 1 up hold one entry each.
		// int.Parse accepts surrounding whitespace and a leading sign but no decimal point or
		// group separator. A value like "2.5" or "1,000" throws FormatException, and a value
		// beyond the int range throws OverflowException.
		string jsonValue1 = (string)(jsonDataConvert["ENEMIES"][0][0]["chance_of_nothing_appearing"]);
		emptyness_possibility = int.Parse( jsonValue1 );
		
		// The air multiplier and the limiter below are both whole numbers from row 0. Neither one
		// enters the spawnMaxAir sum computed further down in this method.
		string jsonValue2 = (string)(jsonDataConvert["ENEMIES"][0][0]["chance_of_nothing_appearing_in_the_air_multiplier"]);
		air_emptyness_multiplier =  int.Parse( jsonValue2 );

		// Key strings must match the data exactly, character for character, including the long
		// parenthesized keys further down. The numeric suffixes on the jsonValue locals only keep
		// the names apart and follow no scheme.
		string jsonValue33 = (string)(jsonDataConvert["ENEMIES"][0][0]["chance_of_nothing_appearing_in_the_air_limiter"]);
		air_emptyness_limiter =  int.Parse( jsonValue33 );
		
		
		// From here the row index and the number in the field name drift apart. Row 1 feeds e_1,
		// row 2 e_2, row 3 e_4, row 4 e_6, and so on up to row 30 feeding e_34. Inserting or
		// reordering rows in the data moves every later field onto a different entry, so the data
		// order and these indexes must change together.
		string jsonValue3 = (string)(jsonDataConvert["ENEMIES"][0][1]["chance_of_appearance"]);
		e_1_possibility = int.Parse( jsonValue3 );
		
		// e_27_possibility is the one chance without a row of its own. It reads the second key of
		// row 1, the same row that gives e_1_possibility, and it is summed in the second offset
		// table, not the first.
		string jsonValue4 = (string)(jsonDataConvert["ENEMIES"][0][1]["chance_of_appearance_on_balloon"]);
		e_27_possibility = int.Parse( jsonValue4 );
		
		// Row 2 feeds e_2_possibility. The offsets below place its band directly after e_1's in
		// the first table.
		string jsonValue5 = (string)(jsonDataConvert["ENEMIES"][0][2]["chance_of_appearance"]);
		e_2_possibility = int.Parse( jsonValue5 );
		
		// Row 3 feeds e_4, the third band of the first table.
		string jsonValue7 = (string)(jsonDataConvert["ENEMIES"][0][3]["chance_of_appearance"]);
		e_4_possibility = int.Parse( jsonValue7 );
		
		// Row 4 feeds e_6, which opens the second offset table at zero instead of joining the
		// first. Which table a chance lands in is decided only by the offset lines below, not by
		// its row.
		string jsonValue10 = (string)(jsonDataConvert["ENEMIES"][0][4]["chance_of_appearance"]);
		e_6_possibility = int.Parse( jsonValue10 );
		
		string jsonValue12 = (string)(jsonDataConvert["ENEMIES"][0][5]["chance_of_appearance"]);
		e_8_possibility = int.Parse( jsonValue12 );
		
		string jsonValue13 = (string)(jsonDataConvert["ENEMIES"][0][6]["chance_of_appearance"]);
		e_9_possibility = int.Parse( jsonValue13 );
		
		// Row 7 feeds e_10. The same row is read again further down for e_10's two forces, under
		// fly_underneath keys.
		string jsonValue14 = (string)(jsonDataConvert["ENEMIES"][0][7]["chance_of_appearance"]);
		e_10_possibility = int.Parse( jsonValue14 );
		
		string jsonValue15 = (string)(jsonDataConvert["ENEMIES"][0][8]["chance_of_appearance"]);
		e_11_possibility = int.Parse( jsonValue15 );
		
		// Row 9 feeds e_12, a second-table chance, while rows 7 and 8 beside it feed first-table
		// chances. Entries of the two tables are interleaved in the data.
		string jsonValue16 = (string)(jsonDataConvert["ENEMIES"][0][9]["chance_of_appearance"]);
		e_12_possibility = int.Parse( jsonValue16 );
		
		string jsonValue17 = (string)(jsonDataConvert["ENEMIES"][0][10]["chance_of_appearance"]);
		e_13_possibility = int.Parse( jsonValue17 );
		
		string jsonValue18 = (string)(jsonDataConvert["ENEMIES"][0][11]["chance_of_appearance"]);
		e_14_possibility = int.Parse( jsonValue18 );
		
		string jsonValue19 = (string)(jsonDataConvert["ENEMIES"][0][12]["chance_of_appearance"]);
		e_15_possibility = int.Parse( jsonValue19 );
		
		string jsonValue20 = (string)(jsonDataConvert["ENEMIES"][0][13]["chance_of_appearance"]);
		e_16_possibility = int.Parse( jsonValue20 );
		
		string jsonValue21 = (string)(jsonDataConvert["ENEMIES"][0][14]["chance_of_appearance"]);
		e_17_possibility = int.Parse( jsonValue21 );
		
		// Row 15 feeds e_18. Rows 12 and 16, feeding e_15 and e_19, also carry slow_mo_active
		// flags that are read later.
		string jsonValue22 = (string)(jsonDataConvert["ENEMIES"][0][15]["chance_of_appearance"]);
		e_18_possibility = int.Parse( jsonValue22 );
		
		string jsonValue23 = (string)(jsonDataConvert["ENEMIES"][0][16]["chance_of_appearance"]);
		e_19_possibility = int.Parse( jsonValue23 );
		
		string jsonValue24 = (string)(jsonDataConvert["ENEMIES"][0][17]["chance_of_appearance"]);
		e_20_possibility = int.Parse( jsonValue24 );
		
		// Row 18 feeds e_21. Rows 18 to 21 then alternate tables: e_21 goes to the first, e_22 to
		// the second, and e_23 and e_24 to the first.
		string jsonValue25 = (string)(jsonDataConvert["ENEMIES"][0][18]["chance_of_appearance"]);
		e_21_possibility = int.Parse( jsonValue25 );
		
		string jsonValue26 = (string)(jsonDataConvert["ENEMIES"][0][19]["chance_of_appearance"]);
		e_22_possibility = int.Parse( jsonValue26 );
		
		string jsonValue27 = (string)(jsonDataConvert["ENEMIES"][0][20]["chance_of_appearance"]);
		e_23_possibility = int.Parse( jsonValue27 );
		
		string jsonValue28 = (string)(jsonDataConvert["ENEMIES"][0][21]["chance_of_appearance"]);
		e_24_possibility = int.Parse( jsonValue28 );
		
		string jsonValue29 = (string)(jsonDataConvert["ENEMIES"][0][22]["chance_of_appearance"]);
		e_25_possibility = int.Parse( jsonValue29 );
		
		string jsonValue30 = (string)(jsonDataConvert["ENEMIES"][0][23]["chance_of_appearance"]);
		e_26_possibility = int.Parse( jsonValue30 );
		
		// Row 24 feeds e_28, the last band of the first table. The step from e_26 at row 23 passes
		// over e_27, whose chance came from row 1.
		string jsonValue31 = (string)(jsonDataConvert["ENEMIES"][0][24]["chance_of_appearance"]);
		e_28_possibility = int.Parse( jsonValue31 );
		
		string jsonValue32 = (string)(jsonDataConvert["ENEMIES"][0][25]["chance_of_appearance"]);
		e_29_possibility = int.Parse( jsonValue32 );
		
		// The reads jump from row 25 to row 27, so nothing in row 26 is read by this method. Row
		// 27 feeds e_31.
		string jsonValue34 = (string)(jsonDataConvert["ENEMIES"][0][27]["chance_of_appearance"]);
		e_31_possibility = int.Parse( jsonValue34 );
		
		string jsonValue35 = (string)(jsonDataConvert["ENEMIES"][0][28]["chance_of_appearance"]);
		e_32_possibility = int.Parse( jsonValue35 );
		
		string jsonValue36 = (string)(jsonDataConvert["ENEMIES"][0][29]["chance_of_appearance"]);
		e_33_possibility = int.Parse( jsonValue36 );
		
		// Row 30 feeds e_34, the last band of the second table. That makes 30 the highest ENEMIES
		// row this method reads.
		string jsonValue37 = (string)(jsonDataConvert["ENEMIES"][0][30]["chance_of_appearance"]);
		e_34_possibility = int.Parse( jsonValue37 );
		

		// The first table lays its chances end to end: each start is the previous start plus the
		// previous chance, so a band covers [start, start + chance). The order is e_1, e_2, e_4,
		// e_10, e_11, e_13, e_14, e_15, e_18, e_19, e_20, e_21, e_23, e_24, e_25, e_28. The sums
		// are plain int additions, which in C#'s default unchecked context wrap instead of
		// throwing.
		e_1_start_offset = 0;
		// e_1 starts at 0, so the next start is just e_1_possibility. With e_1 at 10 and e_2 at 5,
		// e_2 starts at 10 and e_4 starts at 15.
		e_2_start_offset = e_1_possibility;
		// A chance of 0 gives a band of width 0. Continuing the example with e_4_possibility at 0,
		// e_10_start_offset is also 15 and e_4's band is empty. A negative chance would put every
		// later start below the one before it.
		e_4_start_offset = e_2_start_offset + e_2_possibility;
		e_10_start_offset = e_4_start_offset + e_4_possibility;
		e_11_start_offset = e_10_start_offset + e_10_possibility;
		e_13_start_offset = e_11_start_offset + e_11_possibility;
		e_14_start_offset = e_13_start_offset + e_13_possibility;
		e_15_start_offset = e_14_start_offset + e_14_possibility;
		// Each line reads the start computed on the line above it. Moving a line above the one it
		// builds on would pick up that field's value from before this load.
		e_18_start_offset = e_15_start_offset + e_15_possibility;
		e_19_start_offset = e_18_start_offset + e_18_possibility;
		e_20_start_offset = e_19_start_offset + e_19_possibility;
		e_21_start_offset = e_20_start_offset + e_20_possibility;
		e_23_start_offset = e_21_start_offset + e_21_possibility;
		e_24_start_offset = e_23_start_offset + e_23_possibility;
		e_25_start_offset = e_24_start_offset + e_24_possibility;
		e_28_start_offset = e_25_start_offset + e_25_possibility;
		// The total adds the emptiness chance after the last band, which leaves a stretch of width
		// emptyness_possibility above e_28's end where no enemy start falls. Worked example with
		// all sixteen chances at 5 and emptyness_possibility at 20: e_28 starts at 75, its band
		// ends at 80, and spawnMax is 100.
		spawnMax = e_28_start_offset + e_28_possibility + emptyness_possibility;



		// The second table is built the same way from zero, with e_6, e_8, e_9, e_12, e_16, e_17,
		// e_22, e_26, e_27, e_29, e_31, e_32, e_33 and e_34. Its offsets are independent of the
		// first table's, so the numbers of the two tables overlap.
		e_6_start_offset = 0;
		e_8_start_offset = e_6_possibility;
		e_9_start_offset = e_8_start_offset + e_8_possibility;
		e_12_start_offset = e_9_start_offset + e_9_possibility;
		e_16_start_offset = e_12_start_offset + e_12_possibility;
		e_17_start_offset = e_16_start_offset + e_16_possibility;
		e_22_start_offset = e_17_start_offset + e_17_possibility;
		e_26_start_offset = e_22_start_offset + e_22_possibility;
		// e_27 sits between e_26 and e_29 here, even though its chance was read from row 1.
		e_27_start_offset = e_26_start_offset + e_26_possibility;
		e_29_start_offset = e_27_start_offset + e_27_possibility;
		e_31_start_offset = e_29_start_offset + e_29_possibility;
		e_32_start_offset = e_31_start_offset + e_31_possibility;
		e_33_start_offset = e_32_start_offset + e_32_possibility;
		e_34_start_offset = e_33_start_offset + e_33_possibility;
		// The air total adds air_emptyness_possibility as that field stands when this line runs;
		// no line of this method assigns it. Worked example with all fourteen chances at 5 and
		// that field at 30: e_34 starts at 65, its band ends at 70, and spawnMaxAir is 100.
		spawnMaxAir = e_34_start_offset + e_34_possibility + air_emptyness_possibility;

		// Stores the total as computed here in a second field. spawnMaxAir can then be changed
		// afterwards while remember_spawnMaxAir keeps this load's value.
		remember_spawnMaxAir = spawnMaxAir;
	
		
		
		
		// Force values start here. Every force taken from rows 1 to 21 goes through int.Parse and
		// must be a whole number, so "3.5" throws. Rows 22, 23, 28 and 29 further down use
		// float.Parse instead.
		string jsonValue38 = (string)(jsonDataConvert["ENEMIES"][0][1]["bounce_up"]);
		e_1bounc_up = int.Parse(jsonValue38);
		
		string jsonValue39 = (string)(jsonDataConvert["ENEMIES"][0][1]["bounce_forward"]);
		e_1bounc_fw = int.Parse(jsonValue39);
		
		string jsonValue40 = (string)(jsonDataConvert["ENEMIES"][0][2]["bounce_up"]);
		e_2bounc_up = int.Parse(jsonValue40);
		
		string jsonValue41 = (string)(jsonDataConvert["ENEMIES"][0][2]["bounce_forward"]);
		e_2bounc_fw = int.Parse(jsonValue41);
		
		// Row 7's forces are stored in e_10bounc_up and e_10bounc_fw but come from fly_underneath
		// keys, not bounce_up and bounce_forward. The double underscore in each key is part of the
		// name and must match.
		string jsonValue42 = (string)(jsonDataConvert["ENEMIES"][0][7]["fly_underneath__up_force"]);
		e_10bounc_up =  int.Parse(jsonValue42);
		
		string jsonValue43 = (string)(jsonDataConvert["ENEMIES"][0][7]["fly_underneath__forward_force"]);
		e_10bounc_fw = int.Parse(jsonValue43);
	
		string jsonValue44 = (string)(jsonDataConvert["ENEMIES"][0][9]["bounce_up"]);
		e_12bounc_up = int.Parse(jsonValue44);
		
		string jsonValue45 = (string)(jsonDataConvert["ENEMIES"][0][9]["bounce_forward"]);
		e_12bounc_fw = int.Parse(jsonValue45);
		
		string jsonValue46 = (string)(jsonDataConvert["ENEMIES"][0][10]["bounce_up"]);
		e_13bounc_up = int.Parse(jsonValue46);
		
		string jsonValue47 = (string)(jsonDataConvert["ENEMIES"][0][10]["bounce_forward"]);
		e_13bounc_fw = int.Parse(jsonValue47);
		
		string jsonValue48 = (string)(jsonDataConvert["ENEMIES"][0][11]["bounce_up"]);
		e_14bounc_up = int.Parse(jsonValue48);
		
		string jsonValue49 = (string)(jsonDataConvert["ENEMIES"][0][11]["bounce_forward"]);
		e_14bounc_fw = int.Parse(jsonValue49);
		
		// Row 12 has two force pairs, normal and special, plus a slow_mo_active flag. That gives
		// e_15 four force fields where most rows have two.
		string jsonValue50 = (string)(jsonDataConvert["ENEMIES"][0][12]["normal_bounce_up"]);
		e_15bounc_up_normal = int.Parse(jsonValue50);
		
		string jsonValue51 = (string)(jsonDataConvert["ENEMIES"][0][12]["normal_bounce_forward"]);
		e_15bounc_fw_normal = int.Parse(jsonValue51);
		
		string jsonValue52 = (string)(jsonDataConvert["ENEMIES"][0][12]["special_bounce_up"]);
		e_15bounc_up_special = int.Parse(jsonValue52);
		
		string jsonValue53 = (string)(jsonDataConvert["ENEMIES"][0][12]["special_bounce_forward"]);
		e_15bounc_fw_special = int.Parse(jsonValue53);
		
		string jsonValue54 = (string)(jsonDataConvert["ENEMIES"][0][12]["slow_mo_active"]);
		// bool.Parse ignores case and surrounding whitespace, so "true" and "True" both work. "1",
		// "yes" or an empty value throws FormatException.
		e_15IsSlowMo = bool.Parse(jsonValue54);
		
		// Row 13 gives a whole-number forward speed alongside its force pair. The speed goes into
		// e16speedX, which has no underscore after the e, unlike its neighbours.
		string jsonValue55 = (string)(jsonDataConvert["ENEMIES"][0][13]["forward_speed"]);
		e16speedX = int.Parse(jsonValue55);
		
		// The key is the full parenthesized text, underscores and brackets included. Any rewording
		// of that key in the data means this string has to change with it, or the two no longer
		// match.
		string jsonValue56 = (string)(jsonDataConvert["ENEMIES"][0][13]["bounce_up_(when_going_too_fast_played_simply_bounces_off_ufo_like_original_ttt)"]);
		e_16bounc_up = int.Parse(jsonValue56);
		
		string jsonValue57 = (string)(jsonDataConvert["ENEMIES"][0][13]["bounce_forward_(when_going_too_fast_played_simply_bounces_off_ufo_like_original_ttt)"]);
		e_16bounc_fw = int.Parse(jsonValue57);
		
		string jsonValue58 = (string)(jsonDataConvert["ENEMIES"][0][14]["bounce_up"]);
		e_17bounc_up = int.Parse(jsonValue58);
		
		string jsonValue59 = (string)(jsonDataConvert["ENEMIES"][0][14]["bounce_forward"]);
		e_17bounc_fw = int.Parse(jsonValue59);
		
		string jsonValue60 = (string)(jsonDataConvert["ENEMIES"][0][15]["bounce_up"]);
		e_18bounc_up = int.Parse(jsonValue60);
		
		string jsonValue61 = (string)(jsonDataConvert["ENEMIES"][0][15]["bounce_forward"]);
		e_18bounc_fw = int.Parse(jsonValue61);
		
		string jsonValue62 = (string)(jsonDataConvert["ENEMIES"][0][16]["bounce_up"]);
		e_19bounc_up = int.Parse(jsonValue62);
		
		string jsonValue63 = (string)(jsonDataConvert["ENEMIES"][0][16]["bounce_forward"]);
		e_19bounc_fw = int.Parse(jsonValue63);
		
		// Row 16 is the second row whose slow_mo_active flag is read, and it is parsed the same
		// way as row 12's.
		string jsonValue64 = (string)(jsonDataConvert["ENEMIES"][0][16]["slow_mo_active"]);
		e_19IsSlowMo = bool.Parse(jsonValue64);
		
		// Row 17, which feeds e_20's chance, has no force read here; the reads go from row 16
		// straight to row 18.
		string jsonValue65 = (string)(jsonDataConvert["ENEMIES"][0][18]["bounce_up"]);
		e_21bounc_up = int.Parse(jsonValue65);
		
		string jsonValue66 = (string)(jsonDataConvert["ENEMIES"][0][18]["bounce_forward"]);
		e_21bounc_fw = int.Parse(jsonValue66);
		
		string jsonValue67 = (string)(jsonDataConvert["ENEMIES"][0][19]["bounce_up"]);
		e_22bounc_up = int.Parse(jsonValue67);
		
		string jsonValue68 = (string)(jsonDataConvert["ENEMIES"][0][19]["bounce_forward"]);
		e_22bounc_fw = int.Parse(jsonValue68);
		
		string jsonValue69 = (string)(jsonDataConvert["ENEMIES"][0][20]["bounce_up"]);
		e_23bounc_up = int.Parse(jsonValue69);
		
		string jsonValue70 = (string)(jsonDataConvert["ENEMIES"][0][20]["bounce_forward"]);
		e_23bounc_fw = int.Parse(jsonValue70);
		
		// Row 21 supplies one shoot strength for e_24 in place of a bounce pair, still parsed as a
		// whole number.
		string jsonValue71 = (string)(jsonDataConvert["ENEMIES"][0][21]["whale_shoot_strength"]);
		e_24shoot_strength = int.Parse(jsonValue71);
		
		string jsonValue72 = (string)(jsonDataConvert["ENEMIES"][0][22]["rock_bounce_up"]);
		// Row 22 is the first to use float.Parse with CultureInfo.InvariantCulture, so the decimal
		// separator is '.' whatever the device's language. Under that culture ',' counts as a
		// group separator, so "1,5" parses as 15, not 1.5. e_25 gets four up/forward pairs, one
		// for each key prefix: rock, iron, gold and diamond.
		e_25bounc_up_rock = float.Parse(jsonValue72, CultureInfo.InvariantCulture);
		
		string jsonValue73 = (string)(jsonDataConvert["ENEMIES"][0][22]["rock_bounce_forward"]);
		e_25bounc_fw_rock = float.Parse(jsonValue73, CultureInfo.InvariantCulture);
		
		string jsonValue74 = (string)(jsonDataConvert["ENEMIES"][0][22]["iron_bounce_up"]);
		e_25bounc_up_iron = float.Parse(jsonValue74, CultureInfo.InvariantCulture);
		
		string jsonValue75 = (string)(jsonDataConvert["ENEMIES"][0][22]["iron_bounce_forward"]);
		e_25bounc_fw_iron = float.Parse(jsonValue75, CultureInfo.InvariantCulture);
		
		string jsonValue76 = (string)(jsonDataConvert["ENEMIES"][0][22]["gold_bounce_up"]);
		e_25bounc_up_gold = float.Parse(jsonValue76, CultureInfo.InvariantCulture);
		
		string jsonValue77 = (string)(jsonDataConvert["ENEMIES"][0][22]["gold_bounce_forward"]);
		e_25bounc_fw_gold = float.Parse(jsonValue77, CultureInfo.InvariantCulture);
		
		string jsonValue78 = (string)(jsonDataConvert["ENEMIES"][0][22]["diamond_bounce_up"]);
		e_25bounc_up_diamond = float.Parse(jsonValue78, CultureInfo.InvariantCulture);
		
		string jsonValue79 = (string)(jsonDataConvert["ENEMIES"][0][22]["diamond_bounce_forward"]);
		e_25bounc_fw_diamond = float.Parse(jsonValue79, CultureInfo.InvariantCulture);
		
		// Row 23 gives e_26 two float force pairs: a first punch and a second kick, each split
		// into a downward and a forward part.
		string jsonValue80 = (string)(jsonDataConvert["ENEMIES"][0][23]["first_punch_strength_downward"]);
		e_26punch_strength_downward = float.Parse(jsonValue80, CultureInfo.InvariantCulture);
		
		string jsonValue81 = (string)(jsonDataConvert["ENEMIES"][0][23]["first_punch_forward"]);
		e_26punch_strength_forward = float.Parse(jsonValue81, CultureInfo.InvariantCulture);
		
		string jsonValue82 = (string)(jsonDataConvert["ENEMIES"][0][23]["second_kick_strength_downward"]);
		e_26kick_strength_downward = float.Parse(jsonValue82, CultureInfo.InvariantCulture);
		
		string jsonValue83 = (string)(jsonDataConvert["ENEMIES"][0][23]["second_kick_strength_forward"]);
		e_26kick_strength_forward = float.Parse(jsonValue83, CultureInfo.InvariantCulture);
		
		// Rows 28 and 29 read bounce_up and bounce_forward as floats, while the same key names in
		// the earlier rows go through int.Parse. A value like "4.5" works here but would throw in
		// those earlier reads.
		string jsonValue84 = (string)(jsonDataConvert["ENEMIES"][0][28]["bounce_up"]);
		e_32bounc_up = float.Parse(jsonValue84, CultureInfo.InvariantCulture);
		
		string jsonValue85 = (string)(jsonDataConvert["ENEMIES"][0][28]["bounce_forward"]);
		e_32bounc_fw = float.Parse(jsonValue85, CultureInfo.InvariantCulture);
		
		string jsonValue86 = (string)(jsonDataConvert["ENEMIES"][0][29]["bounce_up"]);
		e_33bounc_up = float.Parse(jsonValue86, CultureInfo.InvariantCulture);
		
		string jsonValue87 = (string)(jsonDataConvert["ENEMIES"][0][29]["bounce_forward"]);
		e_33bounc_fw = float.Parse(jsonValue87, CultureInfo.InvariantCulture);

		
		//cannons
		cannon_4_shopper_face = (string)(jsonDataConvert["CANNONS"][0][0]["shop_guys_face_(normal_happy_evil_worried_excited_cool)"]);
		// CANNONS rows map to fields out of number order. Row 0 is cannon_4, row 1 the slingshot,
		// row 2 cannon_6 and row 3 the bow, then rows 4 to 9 are cannon_1, cannon_2, cannon_7,
		// cannon_8, cannon_9 and cannon_10. The name and description, like the shop face just
		// above, are taken as strings with no parsing, so they cannot fail on format.
		cannon_4_name_EN = (string)(jsonDataConvert["CANNONS"][0][0]["item_name_(in_shop)"]);
		cannon_4_description_EN = (string)(jsonDataConvert["CANNONS"][0][0]["item_description_(in_shop)"]);
		// Launcher prices go through float.Parse, while GOODIES prices further down use int.Parse.
		// Both kinds are multiplied by prices_multiplier and rounded up to whole numbers near the
		// end of the method.
		string jsonC1 = (string)(jsonDataConvert["CANNONS"][0][0]["price"]);
		cannon_4_price = float.Parse(jsonC1, CultureInfo.InvariantCulture);
	
		string jsonC2 = (string)(jsonDataConvert["CANNONS"][0][0]["shoot_power"]);
		cannon_4_shoot_power = float.Parse(jsonC2, CultureInfo.InvariantCulture);
		
		string jsonC3 = (string)(jsonDataConvert["CANNONS"][0][0]["aim_rotation_speed"]);
		cannon_4_rotate_speed = float.Parse(jsonC3, CultureInfo.InvariantCulture);
		
		
		// The slingshot row has no aim_rotation_speed read. Its shoot power is stored in
		// giant_slingshot_power, not in a field starting with slingshot_.
		slingshot_shopper_face = (string)(jsonDataConvert["CANNONS"][0][1]["shop_guys_face_(normal_happy_evil_worried_excited_cool)"]);
		slingshot_name_EN = (string)(jsonDataConvert["CANNONS"][0][1]["item_name_(in_shop)"]);
		slingshot_description_EN = (string)(jsonDataConvert["CANNONS"][0][1]["item_description_(in_shop)"]);
		string jsonC4 = (string)(jsonDataConvert["CANNONS"][0][1]["price"]);
		slingshot_price = float.Parse(jsonC4, CultureInfo.InvariantCulture);
		string jsonC5 = (string)(jsonDataConvert["CANNONS"][0][1]["shoot_power"]);
		giant_slingshot_power = float.Parse(jsonC5, CultureInfo.InvariantCulture);
		
		
		// Row 2 feeds cannon_6 and reads the same six values as the other numbered cannons: face,
		// name, description, price, shoot power and aim rotation speed.
		cannon_6_shopper_face = (string)(jsonDataConvert["CANNONS"][0][2]["shop_guys_face_(normal_happy_evil_worried_excited_cool)"]);
		cannon_6_name_EN = (string)(jsonDataConvert["CANNONS"][0][2]["item_name_(in_shop)"]);
		cannon_6_description_EN = (string)(jsonDataConvert["CANNONS"][0][2]["item_description_(in_shop)"]);
		string jsonC6 = (string)(jsonDataConvert["CANNONS"][0][2]["price"]);
		cannon_6_price = float.Parse(jsonC6, CultureInfo.InvariantCulture);
		
		string jsonC7 = (string)(jsonDataConvert["CANNONS"][0][2]["shoot_power"]);
		cannon_6_shoot_power = float.Parse(jsonC7, CultureInfo.InvariantCulture); 
		string jsonC8 = (string)(jsonDataConvert["CANNONS"][0][2]["aim_rotation_speed"]);
		cannon_6_rotate_speed = float.Parse(jsonC8, CultureInfo.InvariantCulture);
		
		
		// The bow row reads no aim_rotation_speed. Its power comes from a long parenthesized key,
		// not the cannons' plain shoot_power, and that key must match in full.
		bow_shopper_face = (string)(jsonDataConvert["CANNONS"][0][3]["shop_guys_face_(normal_happy_evil_worried_excited_cool)"]);
		bow_name_EN = (string)(jsonDataConvert["CANNONS"][0][3]["item_name_(in_shop)"]);
		bow_description_EN = (string)(jsonDataConvert["CANNONS"][0][3]["item_description_(in_shop)"]);
		string jsonC9 = (string)(jsonDataConvert["CANNONS"][0][3]["price"]);
		bow_price = float.Parse(jsonC9, CultureInfo.InvariantCulture);
		string jsonC10 = (string)(jsonDataConvert["CANNONS"][0][3]["bow_power_(different_mechanic_so_this_number_is_not_related_to_cannon_numbers)"]);
		bow_power = float.Parse(jsonC10, CultureInfo.InvariantCulture);
		
		// The three arrow booster values are also read from the bow's row 3. The explosion count
		// goes through float.Parse, so "3.0" is accepted where int.Parse would throw.
		string jsonC11 = (string)(jsonDataConvert["CANNONS"][0][3]["arrow_booster_number_of_explosions"]);
		arrow_booster_number_of_explosions = float.Parse(jsonC11, CultureInfo.InvariantCulture);
		
		string jsonC12 = (string)(jsonDataConvert["CANNONS"][0][3]["arrow_booster_forward_power"]);
		arrow_booster_forward_power = float.Parse(jsonC12, CultureInfo.InvariantCulture);
		
		string jsonC13 = (string)(jsonDataConvert["CANNONS"][0][3]["arrow_booster_upward_power"]);
		arrow_booster_upward_power = float.Parse(jsonC13, CultureInfo.InvariantCulture);

		
		// Rows 4 and 5 hold cannon_1 and cannon_2 and come after the bow, so cannon numbers do not
		// follow row order.
		cannon_1_shopper_face = (string)(jsonDataConvert["CANNONS"][0][4]["shop_guys_face_(normal_happy_evil_worried_excited_cool)"]);
		cannon_1_name_EN = (string)(jsonDataConvert["CANNONS"][0][4]["item_name_(in_shop)"]);
		cannon_1_description_EN = (string)(jsonDataConvert["CANNONS"][0][4]["item_description_(in_shop)"]);
		string jsonC14 = (string)(jsonDataConvert["CANNONS"][0][4]["price"]);
		cannon_1_price = float.Parse(jsonC14, CultureInfo.InvariantCulture);
		string jsonC15 = (string)(jsonDataConvert["CANNONS"][0][4]["shoot_power"]);
		cannon_1_shoot_power = float.Parse(jsonC15, CultureInfo.InvariantCulture);
		string jsonC16 = (string)(jsonDataConvert["CANNONS"][0][4]["aim_rotation_speed"]);
		cannon_1_rotate_speed = float.Parse(jsonC16, CultureInfo.InvariantCulture);

		
		cannon_2_shopper_face = (string)(jsonDataConvert["CANNONS"][0][5]["shop_guys_face_(normal_happy_evil_worried_excited_cool)"]);
		cannon_2_name_EN = (string)(jsonDataConvert["CANNONS"][0][5]["item_name_(in_shop)"]);
		cannon_2_description_EN = (string)(jsonDataConvert["CANNONS"][0][5]["item_description_(in_shop)"]);
		string jsonC17 = (string)(jsonDataConvert["CANNONS"][0][5]["price"]);
		cannon_2_price = float.Parse(jsonC17, CultureInfo.InvariantCulture);
		string jsonC18 = (string)(jsonDataConvert["CANNONS"][0][5]["shoot_power"]);
		cannon_2_shoot_power = float.Parse(jsonC18, CultureInfo.InvariantCulture);
		string jsonC19 = (string)(jsonDataConvert["CANNONS"][0][5]["aim_rotation_speed"]);
		cannon_2_rotate_speed = float.Parse(jsonC19, CultureInfo.InvariantCulture);
		
		
		
		// Row 6's power key is longer than the other cannons' plain shoot_power and must be
		// matched exactly for cannon_7_shoot_power to be read.
		cannon_7_shopper_face = (string)(jsonDataConvert["CANNONS"][0][6]["shop_guys_face_(normal_happy_evil_worried_excited_cool)"]);
		cannon_7_name_EN = (string)(jsonDataConvert["CANNONS"][0][6]["item_name_(in_shop)"]);
		cannon_7_description_EN = (string)(jsonDataConvert["CANNONS"][0][6]["item_description_(in_shop)"]);
		string jsonC20 = (string)(jsonDataConvert["CANNONS"][0][6]["price"]);
		cannon_7_price = float.Parse(jsonC20, CultureInfo.InvariantCulture);
		string jsonC21 = (string)(jsonDataConvert["CANNONS"][0][6]["shoot_power_(mechanic_related_to_cannons_but_has_a_heavy_spear_attached_which_affect_power)"]);
		cannon_7_shoot_power = float.Parse(jsonC21, CultureInfo.InvariantCulture);
		string jsonC22 = (string)(jsonDataConvert["CANNONS"][0][6]["aim_rotation_speed"]);
		cannon_7_rotate_speed = float.Parse(jsonC22, CultureInfo.InvariantCulture);
		
		
		// cannon_8, cannon_9 and cannon_10 read the same six values as the numbered cannons above,
		// from rows 7, 8 and 9.
		cannon_8_shopper_face = (string)(jsonDataConvert["CANNONS"][0][7]["shop_guys_face_(normal_happy_evil_worried_excited_cool)"]);
		cannon_8_name_EN = (string)(jsonDataConvert["CANNONS"][0][7]["item_name_(in_shop)"]);
		cannon_8_description_EN = (string)(jsonDataConvert["CANNONS"][0][7]["item_description_(in_shop)"]);
		string jsonC23 = (string)(jsonDataConvert["CANNONS"][0][7]["price"]);
		cannon_8_price = float.Parse(jsonC23, CultureInfo.InvariantCulture);
		string jsonC24 = (string)(jsonDataConvert["CANNONS"][0][7]["shoot_power"]);
		cannon_8_shoot_power = float.Parse(jsonC24, CultureInfo.InvariantCulture);
		string jsonC25 = (string)(jsonDataConvert["CANNONS"][0][7]["aim_rotation_speed"]);
		cannon_8_rotate_speed = float.Parse(jsonC25, CultureInfo.InvariantCulture);
		
		cannon_9_shopper_face = (string)(jsonDataConvert["CANNONS"][0][8]["shop_guys_face_(normal_happy_evil_worried_excited_cool)"]);
		cannon_9_name_EN = (string)(jsonDataConvert["CANNONS"][0][8]["item_name_(in_shop)"]);
		cannon_9_description_EN = (string)(jsonDataConvert["CANNONS"][0][8]["item_description_(in_shop)"]);
		string jsonC26 = (string)(jsonDataConvert["CANNONS"][0][8]["price"]);
		cannon_9_price = float.Parse(jsonC26, CultureInfo.InvariantCulture);
		string jsonC27 = (string)(jsonDataConvert["CANNONS"][0][8]["shoot_power"]);
		cannon_9_shoot_power = float.Parse(jsonC27, CultureInfo.InvariantCulture);
		
		string jsonC28 = (string)(jsonDataConvert["CANNONS"][0][8]["aim_rotation_speed"]);
		cannon_9_rotate_speed = float.Parse(jsonC28, CultureInfo.InvariantCulture);
		
		
		cannon_10_shopper_face = (string)(jsonDataConvert["CANNONS"][0][9]["shop_guys_face_(normal_happy_evil_worried_excited_cool)"]);
		cannon_10_name_EN = (string)(jsonDataConvert["CANNONS"][0][9]["item_name_(in_shop)"]);
		cannon_10_description_EN = (string)(jsonDataConvert["CANNONS"][0][9]["item_description_(in_shop)"]);
		string jsonC29 = (string)(jsonDataConvert["CANNONS"][0][9]["price"]);
		cannon_10_price = float.Parse(jsonC29, CultureInfo.InvariantCulture);
		string jsonC30 = (string)(jsonDataConvert["CANNONS"][0][9]["shoot_power"]);
		cannon_10_shoot_power = float.Parse(jsonC30, CultureInfo.InvariantCulture);
		string jsonC31 = (string)(jsonDataConvert["CANNONS"][0][9]["aim_rotation_speed"]);
		cannon_10_rotate_speed = float.Parse(jsonC31, CultureInfo.InvariantCulture);
		
		
		// Row 0 of IMPORTANT_GAME_PLAY_VALUES holds the version text, kept as a string. Rows 1 to
		// 4 hold control strength, physics forces, timing values and testing switches, read below
		// out of row order.
		game_version = (string)(jsonDataConvert["IMPORTANT_GAME_PLAY_VALUES"][0][0]["game_version"]);
		
		// Row 2 supplies gravity and the upward and downward forces, all as invariant-culture
		// floats.
		string jsonN2 = (string)(jsonDataConvert["IMPORTANT_GAME_PLAY_VALUES"][0][2]["unit_gravity_strength"]);
		unit_gravity = float.Parse(jsonN2, CultureInfo.InvariantCulture);
		
		string jsonN3 = (string)(jsonDataConvert["IMPORTANT_GAME_PLAY_VALUES"][0][2]["upward_force"]);
		upward_force = float.Parse(jsonN3, CultureInfo.InvariantCulture);
		
		string jsonN4 = (string)(jsonDataConvert["IMPORTANT_GAME_PLAY_VALUES"][0][2]["downward_force"]);
		downward_force = float.Parse(jsonN4, CultureInfo.InvariantCulture);
		
		// Row 3 supplies time_scale, delta_time and delta_time_multiplier. Here they are only
		// stored in fields; nothing in this method applies them to the engine's time settings.
		string jsonN5 = (string)(jsonDataConvert["IMPORTANT_GAME_PLAY_VALUES"][0][3]["time_scale"]);
		gameTimeScale = float.Parse(jsonN5, CultureInfo.InvariantCulture);
		
		string jsonN6 = (string)(jsonDataConvert["IMPORTANT_GAME_PLAY_VALUES"][0][3]["delta_time"]);
		gameFixedDeltaTime = float.Parse(jsonN6, CultureInfo.InvariantCulture);
		
		// control_strength comes from row 1 but is read after rows 2 and 3. The order does not
		// matter because none of these reads depends on another.
		string jsonN7 = (string)(jsonDataConvert["IMPORTANT_GAME_PLAY_VALUES"][0][1]["control_strength"]);
		control_strength = float.Parse(jsonN7, CultureInfo.InvariantCulture);
		
		string jsonN8 = (string)(jsonDataConvert["IMPORTANT_GAME_PLAY_VALUES"][0][3]["delta_time_multiplier"]);
		delta_time_multiplier = float.Parse(jsonN8, CultureInfo.InvariantCulture);
		
		// Row 4 holds testing switches parsed with bool.Parse. Each must be a true/false word in
		// the data, or the load stops at that switch.
		string jsonK1 = (string)(jsonDataConvert["IMPORTANT_GAME_PLAY_VALUES"][0][4]["automatic_shooting_gun_for_testing"]);
		automatic_shooting_gun_for_testing = bool.Parse(jsonK1);
		
		string jsonK2 = (string)(jsonDataConvert["IMPORTANT_GAME_PLAY_VALUES"][0][4]["disable_all_enemies_spawn_for_testing"]);
		disable_all_enemies_spawn_for_testing = bool.Parse(jsonK2);
		
		string jsonK3 = (string)(jsonDataConvert["IMPORTANT_GAME_PLAY_VALUES"][0][4]["automatic_jetpack_testing"]);
		automatic_jetpack_testing = bool.Parse(jsonK3);
		
		string jsonK4 = (string)(jsonDataConvert["IMPORTANT_GAME_PLAY_VALUES"][0][4]["automatic_cash_collecting"]);
		automatic_cash_collecting = bool.Parse(jsonK4);
		
		// Unlike the entries around it, this one is a whole number, not a flag. The key text names
		// choices 1 and 2, but int.Parse takes any integer and nothing here checks the range.
		string jsonK5 = (string)(jsonDataConvert["IMPORTANT_GAME_PLAY_VALUES"][0][4]["stop_collecting_cash_((1)_when_has_enough_cash)_or_((2)_when_5_minutes_pass)"]);
		automatic_cash_collecting_type = int.Parse(jsonK5);
		
		string jsonK7 = (string)(jsonDataConvert["IMPORTANT_GAME_PLAY_VALUES"][0][4]["zoom_out_for_testing"]);
		zoom_out_for_testing = bool.Parse(jsonK7);
		
		
		string jsonK8 = (string)(jsonDataConvert["IMPORTANT_GAME_PLAY_VALUES"][0][4]["automatic_cannon_shooting_at_100_percent"]);
		automatic_cannon_shooting_at_100_percent = bool.Parse(jsonK8);
		
		
		//gun

		gun_0nameEN = (string)(jsonDataConvert["GUNS"][0][0]["item_name_(in_shop)"]);
		// GUNS rows 0 to 13 map to gun_0 through gun_13 in order. Each gun reads a name,
		// description, shop face, price and gun_amplification. Which of the remaining values a gun
		// reads differs from gun to gun.
		gun_0descrEN = (string)(jsonDataConvert["GUNS"][0][0]["item_description_(in_shop)"]);
		gun_0_shopper_face = (string)(jsonDataConvert["GUNS"][0][0]["shop_guys_face_(normal_happy_evil_worried_excited_cool)"]);
		// Gun prices are parsed as floats here and become whole numbers only when the price
		// scaling near the end rounds them up.
		string jsonG1 = (string)(jsonDataConvert["GUNS"][0][0]["price"]);
		gun_0price =  float.Parse(jsonG1, CultureInfo.InvariantCulture);
		string jsonG2 = (string)(jsonDataConvert["GUNS"][0][0]["shoot_power_upward"]);
		gun_0_up_force =  float.Parse(jsonG2, CultureInfo.InvariantCulture);
		string jsonG3 = (string)(jsonDataConvert["GUNS"][0][0]["shoot_power_forward"]);
		gun_0_fw_force =  float.Parse(jsonG3, CultureInfo.InvariantCulture);
		// Bullet counts use int.Parse and must be whole numbers in the data. The forces, reload
		// speed and amplification beside them accept decimals.
		string jsonG4 = (string)(jsonDataConvert["GUNS"][0][0]["number_of_bullets"]);
		gun_0bul_num = int.Parse(jsonG4);
		// The reload speed key includes a parenthesized note and must be written out in full. Guns
		// 3, 8, 9, 10 and 11 read no reload speed.
		string jsonG5 = (string)(jsonDataConvert["GUNS"][0][0]["gun_reload_speed_(smaller_number_equals_slower_reload)"]);
		gun_0_reload_speed =  float.Parse(jsonG5, CultureInfo.InvariantCulture);
		string jsonG6 = (string)(jsonDataConvert["GUNS"][0][0]["gun_amplification"]);
		gun_0_amp =  float.Parse(jsonG6, CultureInfo.InvariantCulture);
		
		
		gun_1nameEN = (string)(jsonDataConvert["GUNS"][0][1]["item_name_(in_shop)"]);
		gun_1descrEN = (string)(jsonDataConvert["GUNS"][0][1]["item_description_(in_shop)"]);
		gun_1_shopper_face = (string)(jsonDataConvert["GUNS"][0][1]["shop_guys_face_(normal_happy_evil_worried_excited_cool)"]);
		string jsonG7 = (string)(jsonDataConvert["GUNS"][0][1]["price"]);
		gun_1price =  float.Parse(jsonG7, CultureInfo.InvariantCulture); 
		string jsonG8 = (string)(jsonDataConvert["GUNS"][0][1]["shoot_power_upward"]);
		gun_1_up_force =  float.Parse(jsonG8, CultureInfo.InvariantCulture);
		string jsonG9 = (string)(jsonDataConvert["GUNS"][0][1]["shoot_power_forward"]);
		gun_1_fw_force =  float.Parse(jsonG9, CultureInfo.InvariantCulture);
		string jsonG10 = (string)(jsonDataConvert["GUNS"][0][1]["number_of_bullets"]);
		gun_1bul_num = int.Parse(jsonG10);
		string jsonG11 = (string)(jsonDataConvert["GUNS"][0][1]["gun_reload_speed_(smaller_number_equals_slower_reload)"]);
		gun_1_reload_speed =  float.Parse(jsonG11, CultureInfo.InvariantCulture);
		string jsonG12 = (string)(jsonDataConvert["GUNS"][0][1]["gun_amplification"]);
		gun_1_amp =  float.Parse(jsonG12, CultureInfo.InvariantCulture);
		
		
		
		gun_2nameEN = (string)(jsonDataConvert["GUNS"][0][2]["item_name_(in_shop)"]);
		gun_2descrEN = (string)(jsonDataConvert["GUNS"][0][2]["item_description_(in_shop)"]);
		gun_2_shopper_face = (string)(jsonDataConvert["GUNS"][0][2]["shop_guys_face_(normal_happy_evil_worried_excited_cool)"]);
		string jsonG13 = (string)(jsonDataConvert["GUNS"][0][2]["price"]);
		gun_2price =  float.Parse(jsonG13, CultureInfo.InvariantCulture);
		string jsonG14 = (string)(jsonDataConvert["GUNS"][0][2]["shoot_power_upward"]);
		gun_2_up_force =  float.Parse(jsonG14, CultureInfo.InvariantCulture);
		string jsonG15 = (string)(jsonDataConvert["GUNS"][0][2]["shoot_power_forward"]);
		gun_2_fw_force =  float.Parse(jsonG15, CultureInfo.InvariantCulture);
		string jsonG16 = (string)(jsonDataConvert["GUNS"][0][2]["number_of_bullets"]);
		gun_2bul_num = int.Parse(jsonG16);
		string jsonG17 = (string)(jsonDataConvert["GUNS"][0][2]["gun_reload_speed_(smaller_number_equals_slower_reload)"]);
		gun_2_reload_speed =  float.Parse(jsonG17, CultureInfo.InvariantCulture);
		string jsonG18 = (string)(jsonDataConvert["GUNS"][0][2]["gun_amplification"]);
		gun_2_amp =  float.Parse(jsonG18, CultureInfo.InvariantCulture);
		
		
	
		// gun_3 reads forces, bullet count and amplification but no reload speed.
		gun_3nameEN = (string)(jsonDataConvert["GUNS"][0][3]["item_name_(in_shop)"]);
		gun_3descrEN = (string)(jsonDataConvert["GUNS"][0][3]["item_description_(in_shop)"]);
		gun_3_shopper_face = (string)(jsonDataConvert["GUNS"][0][3]["shop_guys_face_(normal_happy_evil_worried_excited_cool)"]);
		string jsonG19 = (string)(jsonDataConvert["GUNS"][0][3]["price"]);
		gun_3price =  float.Parse(jsonG19, CultureInfo.InvariantCulture);
		string jsonG20 = (string)(jsonDataConvert["GUNS"][0][3]["shoot_power_upward"]);
		gun_3_up_force =  float.Parse(jsonG20, CultureInfo.InvariantCulture);
		string jsonG21 = (string)(jsonDataConvert["GUNS"][0][3]["shoot_power_forward"]);
		gun_3_fw_force =  float.Parse(jsonG21, CultureInfo.InvariantCulture);
		string jsonG22 = (string)(jsonDataConvert["GUNS"][0][3]["number_of_bullets"]);
		gun_3bul_num = int.Parse(jsonG22);
		string jsonG23 = (string)(jsonDataConvert["GUNS"][0][3]["gun_amplification"]);
		gun_3_amp =  float.Parse(jsonG23, CultureInfo.InvariantCulture);
		
		
		
		gun_4nameEN = (string)(jsonDataConvert["GUNS"][0][4]["item_name_(in_shop)"]);
		gun_4descrEN = (string)(jsonDataConvert["GUNS"][0][4]["item_description_(in_shop)"]);
		gun_4_shopper_face = (string)(jsonDataConvert["GUNS"][0][4]["shop_guys_face_(normal_happy_evil_worried_excited_cool)"]);
		string jsonG24 = (string)(jsonDataConvert["GUNS"][0][4]["price"]);
		gun_4price =  float.Parse(jsonG24, CultureInfo.InvariantCulture);
		string jsonG25 = (string)(jsonDataConvert["GUNS"][0][4]["shoot_power_upward"]);
		gun_4_up_force =  float.Parse(jsonG25, CultureInfo.InvariantCulture);
		string jsonG26 = (string)(jsonDataConvert["GUNS"][0][4]["shoot_power_forward"]);
		gun_4_fw_force =  float.Parse(jsonG26, CultureInfo.InvariantCulture);
		string jsonG27 = (string)(jsonDataConvert["GUNS"][0][4]["number_of_bullets"]);
		gun_4bul_num = int.Parse(jsonG27);
		string jsonG28 = (string)(jsonDataConvert["GUNS"][0][4]["gun_reload_speed_(smaller_number_equals_slower_reload)"]);
		gun_4_reload_speed =  float.Parse(jsonG28, CultureInfo.InvariantCulture);
		string jsonG29 = (string)(jsonDataConvert["GUNS"][0][4]["gun_amplification"]);
		gun_4_amp =  float.Parse(jsonG29, CultureInfo.InvariantCulture);
		
		
		
		gun_5nameEN = (string)(jsonDataConvert["GUNS"][0][5]["item_name_(in_shop)"]);
		gun_5descrEN = (string)(jsonDataConvert["GUNS"][0][5]["item_description_(in_shop)"]);
		gun_5_shopper_face = (string)(jsonDataConvert["GUNS"][0][5]["shop_guys_face_(normal_happy_evil_worried_excited_cool)"]);
		string jsonG30 = (string)(jsonDataConvert["GUNS"][0][5]["price"]);
		gun_5price =  float.Parse(jsonG30, CultureInfo.InvariantCulture);
		string jsonG31 = (string)(jsonDataConvert["GUNS"][0][5]["shoot_power_upward"]);
		gun_5_up_force =  float.Parse(jsonG31, CultureInfo.InvariantCulture);
		string jsonG32 = (string)(jsonDataConvert["GUNS"][0][5]["shoot_power_forward"]);
		gun_5_fw_force =  float.Parse(jsonG32, CultureInfo.InvariantCulture);
		string jsonG33 = (string)(jsonDataConvert["GUNS"][0][5]["number_of_bullets"]);
		gun_5bul_num = int.Parse(jsonG33);
		string jsonG34 = (string)(jsonDataConvert["GUNS"][0][5]["gun_reload_speed_(smaller_number_equals_slower_reload)"]);
		gun_5_reload_speed =  float.Parse(jsonG34, CultureInfo.InvariantCulture);
		string jsonG35 = (string)(jsonDataConvert["GUNS"][0][5]["gun_amplification"]);
		gun_5_amp =  float.Parse(jsonG35, CultureInfo.InvariantCulture);
		
		
		
		
		
		gun_6nameEN = (string)(jsonDataConvert["GUNS"][0][6]["item_name_(in_shop)"]);
		gun_6descrEN = (string)(jsonDataConvert["GUNS"][0][6]["item_description_(in_shop)"]);
		gun_6_shopper_face = (string)(jsonDataConvert["GUNS"][0][6]["shop_guys_face_(normal_happy_evil_worried_excited_cool)"]);
		string jsonG36 = (string)(jsonDataConvert["GUNS"][0][6]["price"]);
		gun_6price =  float.Parse(jsonG36, CultureInfo.InvariantCulture);
		string jsonG37 = (string)(jsonDataConvert["GUNS"][0][6]["shoot_power_upward"]);
		gun_6_up_force =  float.Parse(jsonG37, CultureInfo.InvariantCulture);
		string jsonG38 = (string)(jsonDataConvert["GUNS"][0][6]["shoot_power_forward"]);
		gun_6_fw_force =  float.Parse(jsonG38, CultureInfo.InvariantCulture);
		string jsonG39 = (string)(jsonDataConvert["GUNS"][0][6]["number_of_bullets"]);
		gun_6bul_num = int.Parse(jsonG39);
		string jsonG40 = (string)(jsonDataConvert["GUNS"][0][6]["gun_reload_speed_(smaller_number_equals_slower_reload)"]);
		gun_6_reload_speed =  float.Parse(jsonG40, CultureInfo.InvariantCulture);
		string jsonG41 = (string)(jsonDataConvert["GUNS"][0][6]["gun_amplification"]);
		gun_6_amp =  float.Parse(jsonG41, CultureInfo.InvariantCulture);
		
		
		
		
		gun_7nameEN = (string)(jsonDataConvert["GUNS"][0][7]["item_name_(in_shop)"]);
		gun_7descrEN = (string)(jsonDataConvert["GUNS"][0][7]["item_description_(in_shop)"]);
		gun_7_shopper_face = (string)(jsonDataConvert["GUNS"][0][7]["shop_guys_face_(normal_happy_evil_worried_excited_cool)"]);
		string jsonG42 = (string)(jsonDataConvert["GUNS"][0][7]["price"]);
		gun_7price =  float.Parse(jsonG42, CultureInfo.InvariantCulture);
		string jsonG43 = (string)(jsonDataConvert["GUNS"][0][7]["shoot_power_upward"]);
		gun_7_up_force =  float.Parse(jsonG43, CultureInfo.InvariantCulture);
		string jsonG44 = (string)(jsonDataConvert["GUNS"][0][7]["shoot_power_forward"]);
		gun_7_fw_force =  float.Parse(jsonG44, CultureInfo.InvariantCulture);
		string jsonG45 = (string)(jsonDataConvert["GUNS"][0][7]["number_of_bullets"]);
		gun_7bul_num = int.Parse(jsonG45);
		string jsonG46 = (string)(jsonDataConvert["GUNS"][0][7]["gun_reload_speed_(smaller_number_equals_slower_reload)"]);
		gun_7_reload_speed =  float.Parse(jsonG46, CultureInfo.InvariantCulture);
		string jsonG47 = (string)(jsonDataConvert["GUNS"][0][7]["gun_amplification"]);
		gun_7_amp =  float.Parse(jsonG47, CultureInfo.InvariantCulture);
		
		
		
		// gun_8 reads only its name, description, face, price and amplification. No force, bullet
		// or reload value is read for it.
		gun_8nameEN = (string)(jsonDataConvert["GUNS"][0][8]["item_name_(in_shop)"]);
		gun_8descrEN = (string)(jsonDataConvert["GUNS"][0][8]["item_description_(in_shop)"]);
		gun_8_shopper_face = (string)(jsonDataConvert["GUNS"][0][8]["shop_guys_face_(normal_happy_evil_worried_excited_cool)"]);
		string jsonG48 = (string)(jsonDataConvert["GUNS"][0][8]["price"]);
		gun_8price =  float.Parse(jsonG48, CultureInfo.InvariantCulture);
		string jsonG49 = (string)(jsonDataConvert["GUNS"][0][8]["gun_amplification"]);
		gun_8_amp =  float.Parse(jsonG49, CultureInfo.InvariantCulture);
		
		
		
		// gun_9, gun_10 and gun_11 each read forces, bullet count and amplification but no reload
		// speed.
		gun_9nameEN = (string)(jsonDataConvert["GUNS"][0][9]["item_name_(in_shop)"]);
		gun_9descrEN = (string)(jsonDataConvert["GUNS"][0][9]["item_description_(in_shop)"]);
		gun_9_shopper_face = (string)(jsonDataConvert["GUNS"][0][9]["shop_guys_face_(normal_happy_evil_worried_excited_cool)"]);
		string jsonG50 = (string)(jsonDataConvert["GUNS"][0][9]["price"]);
		gun_9price = float.Parse(jsonG50, CultureInfo.InvariantCulture); 
		string jsonG51 = (string)(jsonDataConvert["GUNS"][0][9]["shoot_power_upward"]);
		gun_9_up_force =  float.Parse(jsonG51, CultureInfo.InvariantCulture);
		string jsonG52 = (string)(jsonDataConvert["GUNS"][0][9]["shoot_power_forward"]);
		gun_9_fw_force =  float.Parse(jsonG52, CultureInfo.InvariantCulture);
		string jsonG53 = (string)(jsonDataConvert["GUNS"][0][9]["number_of_bullets"]);
		gun_9bul_num = int.Parse(jsonG53);
		string jsonG54 = (string)(jsonDataConvert["GUNS"][0][9]["gun_amplification"]);
		gun_9_amp =  float.Parse(jsonG54, CultureInfo.InvariantCulture);
		
		
		
		gun_10nameEN = (string)(jsonDataConvert["GUNS"][0][10]["item_name_(in_shop)"]);
		gun_10descrEN = (string)(jsonDataConvert["GUNS"][0][10]["item_description_(in_shop)"]);
		gun_10_shopper_face = (string)(jsonDataConvert["GUNS"][0][10]["shop_guys_face_(normal_happy_evil_worried_excited_cool)"]);
		string jsonG55 = (string)(jsonDataConvert["GUNS"][0][10]["price"]);
		gun_10price = float.Parse(jsonG55, CultureInfo.InvariantCulture); 
		string jsonG56 = (string)(jsonDataConvert["GUNS"][0][10]["shoot_power_upward"]);
		gun_10_up_force =  float.Parse(jsonG56, CultureInfo.InvariantCulture);
		string jsonG57 = (string)(jsonDataConvert["GUNS"][0][10]["shoot_power_forward"]);
		gun_10_fw_force =  float.Parse(jsonG57, CultureInfo.InvariantCulture);
		string jsonG58 = (string)(jsonDataConvert["GUNS"][0][10]["number_of_bullets"]);
		gun_10bul_num = int.Parse(jsonG58);
		string jsonG59 = (string)(jsonDataConvert["GUNS"][0][10]["gun_amplification"]);
		gun_10_amp =  float.Parse(jsonG59, CultureInfo.InvariantCulture);
		
		
		
		gun_11nameEN = (string)(jsonDataConvert["GUNS"][0][11]["item_name_(in_shop)"]);
		gun_11descrEN = (string)(jsonDataConvert["GUNS"][0][11]["item_description_(in_shop)"]);
		gun_11_shopper_face = (string)(jsonDataConvert["GUNS"][0][11]["shop_guys_face_(normal_happy_evil_worried_excited_cool)"]);
		string jsonG60 = (string)(jsonDataConvert["GUNS"][0][11]["price"]);
		gun_11price = float.Parse(jsonG60, CultureInfo.InvariantCulture);
		string jsonG61 = (string)(jsonDataConvert["GUNS"][0][11]["shoot_power_upward"]);
		gun_11_up_force =  float.Parse(jsonG61, CultureInfo.InvariantCulture);
		string jsonG62 = (string)(jsonDataConvert["GUNS"][0][11]["shoot_power_forward"]);
		gun_11_fw_force =  float.Parse(jsonG62, CultureInfo.InvariantCulture);
		string jsonG63 = (string)(jsonDataConvert["GUNS"][0][11]["number_of_bullets"]);
		gun_11bul_num = int.Parse(jsonG63);
		string jsonG64 = (string)(jsonDataConvert["GUNS"][0][11]["gun_amplification"]);
		gun_11_amp =  float.Parse(jsonG64, CultureInfo.InvariantCulture);
		
		
		
		gun_12nameEN = (string)(jsonDataConvert["GUNS"][0][12]["item_name_(in_shop)"]);
		gun_12descrEN = (string)(jsonDataConvert["GUNS"][0][12]["item_description_(in_shop)"]);
		gun_12_shopper_face = (string)(jsonDataConvert["GUNS"][0][12]["shop_guys_face_(normal_happy_evil_worried_excited_cool)"]);
		string jsonG65 = (string)(jsonDataConvert["GUNS"][0][12]["price"]);
		gun_12price = float.Parse(jsonG65, CultureInfo.InvariantCulture); 
		string jsonG66 = (string)(jsonDataConvert["GUNS"][0][12]["shoot_power_upward"]);
		gun_12_up_force =  float.Parse(jsonG66, CultureInfo.InvariantCulture);
		string jsonG67 = (string)(jsonDataConvert["GUNS"][0][12]["shoot_power_forward"]);
		gun_12_fw_force =  float.Parse(jsonG67, CultureInfo.InvariantCulture);
		string jsonG68 = (string)(jsonDataConvert["GUNS"][0][12]["number_of_bullets"]);
		gun_12bul_num = int.Parse(jsonG68);
		string jsonG69 = (string)(jsonDataConvert["GUNS"][0][12]["gun_reload_speed_(smaller_number_equals_slower_reload)"]);
		gun_12_reload_speed =  float.Parse(jsonG69, CultureInfo.InvariantCulture);
		// Only gun_12 also reads an upward and forward power for a spawned rocket, stored in the
		// gun_small_rocket_12 fields.
		string jsonG70 = (string)(jsonDataConvert["GUNS"][0][12]["spawned_rocket_power_upward"]);
		gun_small_rocket_12_up_force =  float.Parse(jsonG70, CultureInfo.InvariantCulture);
		string jsonG71 = (string)(jsonDataConvert["GUNS"][0][12]["spawned_rocket_power_forward"]);
		gun_small_rocket_12_fw_force =  float.Parse(jsonG71, CultureInfo.InvariantCulture);
		string jsonG72 = (string)(jsonDataConvert["GUNS"][0][12]["gun_amplification"]);
		gun_12_amp =  float.Parse(jsonG72, CultureInfo.InvariantCulture);
		
		
		
		gun_13nameEN = (string)(jsonDataConvert["GUNS"][0][13]["item_name_(in_shop)"]);
		gun_13descrEN = (string)(jsonDataConvert["GUNS"][0][13]["item_description_(in_shop)"]);
		gun_13_shopper_face = (string)(jsonDataConvert["GUNS"][0][13]["shop_guys_face_(normal_happy_evil_worried_excited_cool)"]);
		string jsonG73 = (string)(jsonDataConvert["GUNS"][0][13]["price"]);
		gun_13price = float.Parse(jsonG73, CultureInfo.InvariantCulture);
		string jsonG74 = (string)(jsonDataConvert["GUNS"][0][13]["shoot_power_upward"]);
		gun_13_up_force =  float.Parse(jsonG74, CultureInfo.InvariantCulture);
		string jsonG75 = (string)(jsonDataConvert["GUNS"][0][13]["shoot_power_forward"]);
		gun_13_fw_force =  float.Parse(jsonG75, CultureInfo.InvariantCulture);
		string jsonG76 = (string)(jsonDataConvert["GUNS"][0][13]["number_of_bullets"]);
		gun_13bul_num = int.Parse(jsonG76);
		string jsonG77 = (string)(jsonDataConvert["GUNS"][0][13]["gun_reload_speed_(smaller_number_equals_slower_reload)"]);
		gun_13_reload_speed =  float.Parse(jsonG77, CultureInfo.InvariantCulture);
		string jsonG78 = (string)(jsonDataConvert["GUNS"][0][13]["gun_amplification"]);
		gun_13_amp =  float.Parse(jsonG78, CultureInfo.InvariantCulture);
		
		
		
		//goodie jetpack
		
		jetpack_1_nameEN = (string)(jsonDataConvert["GOODIES"][0][0]["item_name_(in_shop)"]);
		// GOODIES rows 0 to 4 are jetpack_1 to jetpack_5, rows 5 to 7 are chestbomb_1 to
		// chestbomb_3, row 8 is the nuke, and rows 9 to 13 are booster_1 to booster_5. Goodie
		// prices use int.Parse, so "99.5" throws here even though a launcher or gun price would
		// accept it.
		jetpack_1_descrEN = (string)(jsonDataConvert["GOODIES"][0][0]["item_description_(in_shop)"]);
		jetpack_1_shopper_face = (string)(jsonDataConvert["GOODIES"][0][0]["shop_guys_face_(normal_happy_evil_worried_excited_cool)"]);
		// The integer price is scaled and rounded up later: a price of 150 with prices_multiplier
		// at 1.25 gives 187.5, which ends as 188.
		string jsonH1 = (string)(jsonDataConvert["GOODIES"][0][0]["price"]);
		jetpack_1_price = int.Parse( jsonH1 );
		string jsonH2 = (string)(jsonDataConvert["GOODIES"][0][0]["jetpack_power"]);
		jetpack_1_power = float.Parse( jsonH2, CultureInfo.InvariantCulture );
		string jsonH3 = (string)(jsonDataConvert["GOODIES"][0][0]["jetpack_x_max_speed"]);
		jetpack_1_x_max_speed = float.Parse( jsonH3, CultureInfo.InvariantCulture );
		string jsonH4 = (string)(jsonDataConvert["GOODIES"][0][0]["jetpack_y_max_speed"]);
		jetpack_1_y_max_speed = float.Parse( jsonH4, CultureInfo.InvariantCulture );
		string jsonH5 = (string)(jsonDataConvert["GOODIES"][0][0]["time_active"]);
		jetpack_1_time_active = float.Parse( jsonH5, CultureInfo.InvariantCulture );
		// Reuse counts are whole numbers read with int.Parse. The power, speeds and active time
		// before them are floats.
		string jsonH6 = (string)(jsonDataConvert["GOODIES"][0][0]["number_of_available_reuses"]);
		jetpack_1_number_of_reuses = int.Parse( jsonH6 );
		
			
		jetpack_2_nameEN = (string)(jsonDataConvert["GOODIES"][0][1]["item_name_(in_shop)"]);
		jetpack_2_descrEN = (string)(jsonDataConvert["GOODIES"][0][1]["item_description_(in_shop)"]);
		jetpack_2_shopper_face = (string)(jsonDataConvert["GOODIES"][0][1]["shop_guys_face_(normal_happy_evil_worried_excited_cool)"]);
		string jsonH7 = (string)(jsonDataConvert["GOODIES"][0][1]["price"]);
		jetpack_2_price = int.Parse( jsonH7 );
		string jsonH8 = (string)(jsonDataConvert["GOODIES"][0][1]["jetpack_power"]);
		jetpack_2_power = float.Parse( jsonH8, CultureInfo.InvariantCulture );
		string jsonH9 = (string)(jsonDataConvert["GOODIES"][0][1]["jetpack_x_max_speed"]);
		jetpack_2_x_max_speed = float.Parse( jsonH9, CultureInfo.InvariantCulture );
		string jsonH10 = (string)(jsonDataConvert["GOODIES"][0][1]["jetpack_y_max_speed"]);
		jetpack_2_y_max_speed = float.Parse( jsonH10, CultureInfo.InvariantCulture );
		string jsonH11 = (string)(jsonDataConvert["GOODIES"][0][1]["time_active"]);
		jetpack_2_time_active = float.Parse( jsonH11, CultureInfo.InvariantCulture );
		string jsonH12 = (string)(jsonDataConvert["GOODIES"][0][1]["number_of_available_reuses"]);
		jetpack_2_number_of_reuses = int.Parse( jsonH12 );
		
		
		jetpack_3_nameEN = (string)(jsonDataConvert["GOODIES"][0][2]["item_name_(in_shop)"]);
		jetpack_3_descrEN = (string)(jsonDataConvert["GOODIES"][0][2]["item_description_(in_shop)"]);
		jetpack_3_shopper_face = (string)(jsonDataConvert["GOODIES"][0][2]["shop_guys_face_(normal_happy_evil_worried_excited_cool)"]);
		string jsonH13 = (string)(jsonDataConvert["GOODIES"][0][2]["price"]);
		jetpack_3_price = int.Parse( jsonH13 );
		string jsonH14 = (string)(jsonDataConvert["GOODIES"][0][2]["jetpack_power"]);
		jetpack_3_power = float.Parse( jsonH14, CultureInfo.InvariantCulture );
		string jsonH15 = (string)(jsonDataConvert["GOODIES"][0][2]["jetpack_x_max_speed"]);
		jetpack_3_x_max_speed = float.Parse( jsonH15, CultureInfo.InvariantCulture );
		string jsonH16 = (string)(jsonDataConvert["GOODIES"][0][2]["jetpack_y_max_speed"]);
		jetpack_3_y_max_speed = float.Parse( jsonH16, CultureInfo.InvariantCulture );
		string jsonH17 = (string)(jsonDataConvert["GOODIES"][0][2]["time_active"]);
		jetpack_3_time_active = float.Parse( jsonH17, CultureInfo.InvariantCulture );
		string jsonH18 = (string)(jsonDataConvert["GOODIES"][0][2]["number_of_available_reuses"]);
		jetpack_3_number_of_reuses = int.Parse( jsonH18 );
		
		
		
		jetpack_4_nameEN = (string)(jsonDataConvert["GOODIES"][0][3]["item_name_(in_shop)"]);
		jetpack_4_descrEN = (string)(jsonDataConvert["GOODIES"][0][3]["item_description_(in_shop)"]);
		jetpack_4_shopper_face = (string)(jsonDataConvert["GOODIES"][0][3]["shop_guys_face_(normal_happy_evil_worried_excited_cool)"]);
		string jsonH19 = (string)(jsonDataConvert["GOODIES"][0][3]["price"]);
		jetpack_4_price = int.Parse( jsonH19 );
		string jsonH20 = (string)(jsonDataConvert["GOODIES"][0][3]["jetpack_power"]);
		jetpack_4_power = float.Parse( jsonH20, CultureInfo.InvariantCulture );
		string jsonH21 = (string)(jsonDataConvert["GOODIES"][0][3]["jetpack_x_max_speed"]);
		jetpack_4_x_max_speed = float.Parse( jsonH21, CultureInfo.InvariantCulture );
		string jsonH22 = (string)(jsonDataConvert["GOODIES"][0][3]["jetpack_y_max_speed"]);
		jetpack_4_y_max_speed = float.Parse( jsonH22, CultureInfo.InvariantCulture );
		string jsonH23 = (string)(jsonDataConvert["GOODIES"][0][3]["time_active"]);
		jetpack_4_time_active = float.Parse( jsonH23, CultureInfo.InvariantCulture );
		string jsonH24 = (string)(jsonDataConvert["GOODIES"][0][3]["number_of_available_reuses"]);
		jetpack_4_number_of_reuses = int.Parse( jsonH24 );
		
		
	
			
		// jetpack_5 reads the same six values as the jetpacks above: price, power, two maximum
		// speeds, active time and reuse count.
		jetpack_5_nameEN = (string)(jsonDataConvert["GOODIES"][0][4]["item_name_(in_shop)"]);
		jetpack_5_descrEN = (string)(jsonDataConvert["GOODIES"][0][4]["item_description_(in_shop)"]);
		jetpack_5_shopper_face = (string)(jsonDataConvert["GOODIES"][0][4]["shop_guys_face_(normal_happy_evil_worried_excited_cool)"]);
		string jsonH25 = (string)(jsonDataConvert["GOODIES"][0][4]["price"]);
		jetpack_5_price = int.Parse( jsonH25 );
		string jsonH26 = (string)(jsonDataConvert["GOODIES"][0][4]["jetpack_power"]);
		jetpack_5_power = float.Parse( jsonH26, CultureInfo.InvariantCulture );
		string jsonH27 = (string)(jsonDataConvert["GOODIES"][0][4]["jetpack_x_max_speed"]);
		jetpack_5_x_max_speed = float.Parse( jsonH27, CultureInfo.InvariantCulture );
		string jsonH28 = (string)(jsonDataConvert["GOODIES"][0][4]["jetpack_y_max_speed"]);
		jetpack_5_y_max_speed = float.Parse( jsonH28, CultureInfo.InvariantCulture );
		string jsonH29 = (string)(jsonDataConvert["GOODIES"][0][4]["time_active"]);
		jetpack_5_time_active = float.Parse( jsonH29, CultureInfo.InvariantCulture );
		string jsonH30 = (string)(jsonDataConvert["GOODIES"][0][4]["number_of_available_reuses"]);
		jetpack_5_number_of_reuses = int.Parse( jsonH30 );
		
		
		//chestbomb
		
		chestbomb_1_nameEN = (string)(jsonDataConvert["GOODIES"][0][5]["item_name_(in_shop)"]);
		// Each chestbomb, in rows 5, 6 and 7, reads a price, an upward and a forward force, and a
		// reuse count.
		chestbomb_1_descrEN = (string)(jsonDataConvert["GOODIES"][0][5]["item_description_(in_shop)"]);
		chestbomb_1_shopper_face = (string)(jsonDataConvert["GOODIES"][0][5]["shop_guys_face_(normal_happy_evil_worried_excited_cool)"]);
		string jsonH31 = (string)(jsonDataConvert["GOODIES"][0][5]["price"]);
		chestbomb_1_price = int.Parse( jsonH31 );
		string jsonH32 = (string)(jsonDataConvert["GOODIES"][0][5]["upward_force_power"]);
		chestbomb_1_up_power = float.Parse( jsonH32, CultureInfo.InvariantCulture );
		string jsonH33 = (string)(jsonDataConvert["GOODIES"][0][5]["forward_force_power"]);
		chestbomb_1_fw_power = float.Parse( jsonH33, CultureInfo.InvariantCulture );
		string jsonH34 = (string)(jsonDataConvert["GOODIES"][0][5]["number_of_available_reuses"]);
		chestbomb_1_number_of_reuses = int.Parse( jsonH34 );
		
		
		chestbomb_2_nameEN = (string)(jsonDataConvert["GOODIES"][0][6]["item_name_(in_shop)"]);
		chestbomb_2_descrEN = (string)(jsonDataConvert["GOODIES"][0][6]["item_description_(in_shop)"]);
		chestbomb_2_shopper_face = (string)(jsonDataConvert["GOODIES"][0][6]["shop_guys_face_(normal_happy_evil_worried_excited_cool)"]);
		string jsonH35 = (string)(jsonDataConvert["GOODIES"][0][6]["price"]);
		chestbomb_2_price = int.Parse( jsonH35 );
		string jsonH36 = (string)(jsonDataConvert["GOODIES"][0][6]["upward_force_power"]);
		chestbomb_2_up_power = float.Parse( jsonH36, CultureInfo.InvariantCulture );
		string jsonH37 = (string)(jsonDataConvert["GOODIES"][0][6]["forward_force_power"]);
		chestbomb_2_fw_power = float.Parse( jsonH37, CultureInfo.InvariantCulture );
		string jsonH38 = (string)(jsonDataConvert["GOODIES"][0][6]["number_of_available_reuses"]);
		chestbomb_2_number_of_reuses = int.Parse( jsonH38 );
		
		
		
		chestbomb_3_nameEN = (string)(jsonDataConvert["GOODIES"][0][7]["item_name_(in_shop)"]);
		chestbomb_3_descrEN = (string)(jsonDataConvert["GOODIES"][0][7]["item_description_(in_shop)"]);
		chestbomb_3_shopper_face = (string)(jsonDataConvert["GOODIES"][0][7]["shop_guys_face_(normal_happy_evil_worried_excited_cool)"]);
		string jsonH39 = (string)(jsonDataConvert["GOODIES"][0][7]["price"]);
		chestbomb_3_price = int.Parse( jsonH39 );
		string jsonH40 = (string)(jsonDataConvert["GOODIES"][0][7]["upward_force_power"]);
		chestbomb_3_up_power = float.Parse( jsonH40, CultureInfo.InvariantCulture );
		string jsonH41 = (string)(jsonDataConvert["GOODIES"][0][7]["forward_force_power"]);
		chestbomb_3_fw_power = float.Parse( jsonH41, CultureInfo.InvariantCulture );
		string jsonH42 = (string)(jsonDataConvert["GOODIES"][0][7]["number_of_available_reuses"]);
		chestbomb_3_number_of_reuses = int.Parse( jsonH42 );
		

		// The nuke row reads a price and both forces but no reuse count.
		nuke_nameEN = (string)(jsonDataConvert["GOODIES"][0][8]["item_name_(in_shop)"]);
		nuke_descrEN = (string)(jsonDataConvert["GOODIES"][0][8]["item_description_(in_shop)"]);
		nuke_shopper_face = (string)(jsonDataConvert["GOODIES"][0][8]["shop_guys_face_(normal_happy_evil_worried_excited_cool)"]);
		string jsonH43 = (string)(jsonDataConvert["GOODIES"][0][8]["price"]);
		nuke_price = int.Parse( jsonH43 );
		string jsonH44 = (string)(jsonDataConvert["GOODIES"][0][8]["upward_force_power"]);
		nuke_up_power = float.Parse( jsonH44, CultureInfo.InvariantCulture );
		string jsonH45 = (string)(jsonDataConvert["GOODIES"][0][8]["forward_force_power"]);
		nuke_fw_power = float.Parse( jsonH45, CultureInfo.InvariantCulture );
		
		
		
		//booster
		
		booster_1nameEN = (string)(jsonDataConvert["GOODIES"][0][9]["item_name_(in_shop)"]);
		// booster_1 reads a time_active value, stored as booster_1_lightness_active_time, plus a
		// reuse count.
		booster_1descrEN = (string)(jsonDataConvert["GOODIES"][0][9]["item_description_(in_shop)"]);
		booster_1shopper_face = (string)(jsonDataConvert["GOODIES"][0][9]["shop_guys_face_(normal_happy_evil_worried_excited_cool)"]);
		string jsonH46 = (string)(jsonDataConvert["GOODIES"][0][9]["price"]);
		booster_1price = int.Parse( jsonH46 );
		string jsonH47 = (string)(jsonDataConvert["GOODIES"][0][9]["time_active"]);
		booster_1_lightness_active_time = float.Parse( jsonH47, CultureInfo.InvariantCulture );
		string jsonH48 = (string)(jsonDataConvert["GOODIES"][0][9]["number_of_available_reuses"]);
		booster_1_reuses = int.Parse( jsonH48 );
		
		
		// Apart from its shop text, booster_2 reads only a price and a reuse count.
		booster_2nameEN = (string)(jsonDataConvert["GOODIES"][0][10]["item_name_(in_shop)"]);
		booster_2descrEN = (string)(jsonDataConvert["GOODIES"][0][10]["item_description_(in_shop)"]);
		booster_2shopper_face = (string)(jsonDataConvert["GOODIES"][0][10]["shop_guys_face_(normal_happy_evil_worried_excited_cool)"]);
		string jsonH49 = (string)(jsonDataConvert["GOODIES"][0][10]["price"]);
		booster_2price = int.Parse( jsonH49 );
		string jsonH50 = (string)(jsonDataConvert["GOODIES"][0][10]["number_of_available_reuses"]);
		booster_2_reuses = int.Parse( jsonH50 );
		
		
	
			
		// booster_3 reads a shield timer and no reuse count.
		booster_3nameEN = (string)(jsonDataConvert["GOODIES"][0][11]["item_name_(in_shop)"]);
		booster_3descrEN = (string)(jsonDataConvert["GOODIES"][0][11]["item_description_(in_shop)"]);
		booster_3shopper_face = (string)(jsonDataConvert["GOODIES"][0][11]["shop_guys_face_(normal_happy_evil_worried_excited_cool)"]);
		string jsonH51 = (string)(jsonDataConvert["GOODIES"][0][11]["price"]);
		booster_3price = int.Parse( jsonH51 );
		string jsonH52 = (string)(jsonDataConvert["GOODIES"][0][11]["shield_active_timer"]);
		booster_3_shield_active_time = float.Parse( jsonH52, CultureInfo.InvariantCulture );
		
			
			
		booster_4nameEN = (string)(jsonDataConvert["GOODIES"][0][12]["item_name_(in_shop)"]);
		booster_4descrEN = (string)(jsonDataConvert["GOODIES"][0][12]["item_description_(in_shop)"]);
		booster_4shopper_face = (string)(jsonDataConvert["GOODIES"][0][12]["shop_guys_face_(normal_happy_evil_worried_excited_cool)"]);
		string jsonH53 = (string)(jsonDataConvert["GOODIES"][0][12]["price"]);
		booster_4price = int.Parse( jsonH53 );
		// The percentage value is stored exactly as parsed in booster_4_buller_power_multiplier.
		// No division by 100 happens here, so 25 in the data stays 25.
		string jsonH54 = (string)(jsonDataConvert["GOODIES"][0][12]["bullet_power_percentage_increase"]);
		booster_4_buller_power_multiplier = float.Parse( jsonH54, CultureInfo.InvariantCulture );
		string jsonH55 = (string)(jsonDataConvert["GOODIES"][0][12]["active_timer"]);
		booster_4_active_time = float.Parse( jsonH55, CultureInfo.InvariantCulture );
		string jsonH56 = (string)(jsonDataConvert["GOODIES"][0][12]["number_of_available_reuses"]);
		booster_4_reuses = int.Parse( jsonH56 );
		
		
		// booster_5 reads only a price and a reuse count, like booster_2.
		booster_5nameEN = (string)(jsonDataConvert["GOODIES"][0][13]["item_name_(in_shop)"]);
		booster_5descrEN = (string)(jsonDataConvert["GOODIES"][0][13]["item_description_(in_shop)"]);
		booster_5shopper_face = (string)(jsonDataConvert["GOODIES"][0][13]["shop_guys_face_(normal_happy_evil_worried_excited_cool)"]);
		string jsonH57 = (string)(jsonDataConvert["GOODIES"][0][13]["price"]);
		booster_5price = int.Parse( jsonH57 );
		string jsonH58 = (string)(jsonDataConvert["GOODIES"][0][13]["number_of_available_reuses"]);
		booster_5_reuses = int.Parse( jsonH58 );
		
		
		//pickups
		
		
		
		string jsonP1 = (string)(jsonDataConvert["PICKUPS"][0][0]["chence_of_pickup_randomizer_appearance_(pick_100_to_appear_as_much_as_possible)"]);
		// PICKUPS row 0 holds five whole-number values, and each key must be matched exactly as
		// written. The first one, how_often_pickups_appear, is stored on its own and takes no part
		// in the offset sums below.
		how_often_pickups_appear = int.Parse( jsonP1 );
		
		// The next four chances are shares in the pickup split built below. Their sum, not any
		// single value, sets the full range.
		string jsonP2 = (string)(jsonDataConvert["PICKUPS"][0][0]["chence_of_pickup_being_small_cash"]);
		cash_small_possibility = int.Parse( jsonP2 );
		
		string jsonP3 = (string)(jsonDataConvert["PICKUPS"][0][0]["chence_of_pickup_being_big_cash"]);
		cash_big_possibility = int.Parse( jsonP3 );
		
		string jsonP4 = (string)(jsonDataConvert["PICKUPS"][0][0]["chence_of_pickup_being_bullets"]);
		bullets_possibility = int.Parse( jsonP4 );
		
		string jsonP5 = (string)(jsonDataConvert["PICKUPS"][0][0]["chence_of_pickup_being_shell"]);
		shells_possibility = int.Parse( jsonP5 );
	
		
		
		// Pickup bands are built like the enemy tables: small cash from 0, then big cash, bullets
		// and shells end to end. items_spawn_min is fixed at 0, and items_spawn_max is the end of
		// the shells band. Unlike the enemy tables, no empty share is added after the last band.
		items_spawn_min = 0;
		cash_small_start_offset = 0;
		cash_big_start_offset = cash_small_possibility;
		bullets_start_offset = cash_big_start_offset + cash_big_possibility;
		shells_start_offset = bullets_start_offset + bullets_possibility;
		// Worked example with small cash 40, big cash 10, bullets 30 and shells 20: the starts are
		// 0, 40, 50 and 80, and items_spawn_max is 100. A share of 0 collapses its band onto the
		// next start.
		items_spawn_max = shells_start_offset + shells_possibility;
		
		
		// prices_multiplier is read here, after every price, and must stay ahead of the scaling
		// block further down that uses it. A multiplier of 1 keeps whole prices unchanged but
		// still rounds fractional launcher and gun prices up, so 99.5 becomes 100.
		string jsonS1 = (string)(jsonDataConvert["SHOP"][0][0]["prices_multiplier"]);
		prices_multiplier =  float.Parse(jsonS1, CultureInfo.InvariantCulture);
		
		// SHOP row 1 holds five greeting texts, each taken as a string with no parsing.
		string jsonS2 = (string)(jsonDataConvert["SHOP"][0][1]["text_1"]);
		shop_guy_on_enter_txt_1 =  jsonS2;
		string jsonS3 = (string)(jsonDataConvert["SHOP"][0][1]["text_2"]);
		shop_guy_on_enter_txt_2 =  jsonS3;
		string jsonS4 = (string)(jsonDataConvert["SHOP"][0][1]["text_3"]);
		shop_guy_on_enter_txt_3 =  jsonS4;
		string jsonS5 = (string)(jsonDataConvert["SHOP"][0][1]["text_4"]);
		shop_guy_on_enter_txt_4 =  jsonS5;
		string jsonS6 = (string)(jsonDataConvert["SHOP"][0][1]["text_5"]);
		shop_guy_on_enter_txt_5 =  jsonS6;
		
		
		// Each greeting has a face entry with the matching number: text_n's face goes into
		// shop_guy_on_enter_face_n. Changing the texts without the faces, or the other way round,
		// puts the two out of step.
		string jsonS7 = (string)(jsonDataConvert["SHOP"][0][1]["text_1_face_(normal_happy_evil_worried_excited_cool)"]);
		shop_guy_on_enter_face_1 =  jsonS7;
		string jsonS8 = (string)(jsonDataConvert["SHOP"][0][1]["text_2_face_(normal_happy_evil_worried_excited_cool)"]);
		shop_guy_on_enter_face_2 =  jsonS8;
		string jsonS9 = (string)(jsonDataConvert["SHOP"][0][1]["text_3_face_(normal_happy_evil_worried_excited_cool)"]);
		shop_guy_on_enter_face_3 =  jsonS9;
		string jsonS10 = (string)(jsonDataConvert["SHOP"][0][1]["text_4_face_(normal_happy_evil_worried_excited_cool)"]);
		shop_guy_on_enter_face_4 =  jsonS10;
		string jsonS11 = (string)(jsonDataConvert["SHOP"][0][1]["text_5_face_(normal_happy_evil_worried_excited_cool)"]);
		shop_guy_on_enter_face_5 =  jsonS11;
		
		
		
		// Background speeds are stored by level number, not by scene name. The forest key fills
		// mountain_parallax_lvl_1, then desert fills 2, city 3, snow 4 and jungle lava 5.
		string jsonP6 = (string)(jsonDataConvert["BACKGROUND_PARALLAXING_SPEEDS"][0][0]["forest_background_speed"]);
		mountain_parallax_lvl_1 =  float.Parse(jsonP6, CultureInfo.InvariantCulture);
		string jsonP7 = (string)(jsonDataConvert["BACKGROUND_PARALLAXING_SPEEDS"][0][0]["desert_background_speed"]);
		mountain_parallax_lvl_2 =  float.Parse(jsonP7, CultureInfo.InvariantCulture);
		string jsonP8 = (string)(jsonDataConvert["BACKGROUND_PARALLAXING_SPEEDS"][0][0]["city_background_speed"]);
		mountain_parallax_lvl_3 =  float.Parse(jsonP8, CultureInfo.InvariantCulture);
		string jsonP9 = (string)(jsonDataConvert["BACKGROUND_PARALLAXING_SPEEDS"][0][0]["snow_level_background_speed"]);
		mountain_parallax_lvl_4 =  float.Parse(jsonP9, CultureInfo.InvariantCulture);
		string jsonP10 = (string)(jsonDataConvert["BACKGROUND_PARALLAXING_SPEEDS"][0][0]["jungle_lava_level_background_speed"]);
		mountain_parallax_lvl_5 =  float.Parse(jsonP10, CultureInfo.InvariantCulture);
		
		// Every price read above is rescaled exactly once in this block: multiplied by
		// prices_multiplier and rounded up with Mathf.CeilToInt. Each price is read fresh from the
		// data earlier in the same call, so running the method again does not compound the
		// scaling. Rounding always goes up: 10 at 1.01 is 10.1 and becomes 11.
		booster_1price = Mathf.CeilToInt(booster_1price * prices_multiplier);
		booster_2price = Mathf.CeilToInt(booster_2price * prices_multiplier);
		booster_3price = Mathf.CeilToInt(booster_3price * prices_multiplier);
		booster_4price = Mathf.CeilToInt(booster_4price * prices_multiplier);
		booster_5price = Mathf.CeilToInt(booster_5price * prices_multiplier);
		
		// Jetpack prices were read as integers, so scaling changes them only when the multiplier
		// makes them fractional or larger.
		jetpack_1_price = Mathf.CeilToInt(jetpack_1_price * prices_multiplier);
		jetpack_2_price = Mathf.CeilToInt(jetpack_2_price * prices_multiplier);
		jetpack_3_price = Mathf.CeilToInt(jetpack_3_price * prices_multiplier);
		jetpack_4_price = Mathf.CeilToInt(jetpack_4_price * prices_multiplier);
		jetpack_5_price = Mathf.CeilToInt(jetpack_5_price * prices_multiplier);
		
		nuke_price = Mathf.CeilToInt(nuke_price * prices_multiplier);
		
		// Gun prices were parsed as floats, so the int that Mathf.CeilToInt returns is converted
		// back to the field's floating type as a whole number.
		gun_0price = Mathf.CeilToInt(gun_0price * prices_multiplier);
		gun_1price = Mathf.CeilToInt(gun_1price * prices_multiplier);
		gun_2price = Mathf.CeilToInt(gun_2price * prices_multiplier);
		gun_3price = Mathf.CeilToInt(gun_3price * prices_multiplier);
		gun_4price = Mathf.CeilToInt(gun_4price * prices_multiplier);
		gun_5price = Mathf.CeilToInt(gun_5price * prices_multiplier);
		gun_6price = Mathf.CeilToInt(gun_6price * prices_multiplier);
		gun_7price = Mathf.CeilToInt(gun_7price * prices_multiplier);
		gun_8price = Mathf.CeilToInt(gun_8price * prices_multiplier);
		gun_9price = Mathf.CeilToInt(gun_9price * prices_multiplier);
		gun_10price = Mathf.CeilToInt(gun_10price * prices_multiplier);
		gun_11price = Mathf.CeilToInt(gun_11price * prices_multiplier);
		gun_12price = Mathf.CeilToInt(gun_12price * prices_multiplier);
		gun_13price = Mathf.CeilToInt(gun_13price * prices_multiplier);
		
		// Chestbomb prices are scaled here, and the nuke's was scaled further up on its own line.
		chestbomb_1_price = Mathf.CeilToInt(chestbomb_1_price * prices_multiplier);
		chestbomb_2_price = Mathf.CeilToInt(chestbomb_2_price * prices_multiplier);
		chestbomb_3_price = Mathf.CeilToInt(chestbomb_3_price * prices_multiplier);
		
		// The eight cannon prices here match the eight numbered cannons read above, and the
		// slingshot and bow follow on their own lines. Any new price field needs its own line in
		// this block to be scaled.
		cannon_1_price = Mathf.CeilToInt(cannon_1_price * prices_multiplier);
		cannon_2_price = Mathf.CeilToInt(cannon_2_price * prices_multiplier);
		cannon_4_price = Mathf.CeilToInt(cannon_4_price * prices_multiplier);
		cannon_6_price = Mathf.CeilToInt(cannon_6_price * prices_multiplier);
		cannon_7_price = Mathf.CeilToInt(cannon_7_price * prices_multiplier);
		cannon_8_price = Mathf.CeilToInt(cannon_8_price * prices_multiplier);
		cannon_9_price = Mathf.CeilToInt(cannon_9_price * prices_multiplier);
		cannon_10_price = Mathf.CeilToInt(cannon_10_price * prices_multiplier);
		
		slingshot_price = Mathf.CeilToInt(slingshot_price * prices_multiplier);
		bow_price = Mathf.CeilToInt(bow_price * prices_multiplier);
		
		// By this point every name, description and price field above holds this load's value,
		// with the prices already scaled. If any parse above threw, this call is never reached.
		SetTranslatedWords();
		
		// The screen name list is replaced with a new array on each call, not appended to. Calling
		// the method again therefore leaves the same entries in the same order.
		random_screen_names = new string[]{ 
		"HappyBadger7",
		"QuietOtter",
		"SunnyFalcon21",
		"turtle_tosser14",
		"SquirrelGirl3",
		"Базука888",
		"MistyHeron5",
		"BrightPebble",
		"AquaSlingshot2",
		"BlushingColt44",
		"LoyalRevenantXD",
		"Bingoliath89",
		"PlasticMonster",
		"BlackMachine38",
		"PhonyFay",
		"Wolveriot",
		"ForsakenAlienXD",
		"RoomGnu_4",
		"CraftyBoy",
		"CreepySoul_13",
		"CleanLemon",
		"VolcanoLynx8",
		"VioletLynx",
		"JokeBug_66",
		"DancingOrange",
		"DopeyPeanut",
		"Rhinosaur99",
		"baller003",
		"CopperKite",
		"Tinsel42",
		"Smack400",
		"Gorgeous2Warlock",
		"SilverWorm4",
		"GoldenGoose",
		"RainPear",
		"FurSmirk",
		"CrazyTomato",
		"Cubeast333",
		"Tabooccaneer",
		"RollingMaple",
		"MorningLlama",
		"JourneyShark",
		"SilverVoid",
		"",
		"Urban-Ninja",
		"Nyet49",
		"MellowFinch",
		"WolfEN",
		"TroubledHamsterGR",
		"CuteNecromancer",
		"PoorWarrior89",
		"Frostrich22",
		"FreeHero11",
		"angry-ocelot03",
		"puny-mouse",
		"MerryChampion9",
		"royal_raccoon",
		"CleverCod7",
		"Oracle99",
		"lordofgrape",
		"blackshadow442",
		"candyboy",
		"turtlegirl99",
		"panda321",
		"grapeman7",
		"parrotwarrior6",
		"NightThief",
		"Dragonightmare666",

		};
		
		
		// Enabling notifications_script_ref is the last step and runs only after every read and
		// parse above has succeeded. The null check skips it when no reference is assigned, and
		// Unity's overloaded comparison also treats a destroyed object as null.
		if( notifications_script_ref != null ){
			notifications_script_ref.enabled = true;
		}
	}
}
