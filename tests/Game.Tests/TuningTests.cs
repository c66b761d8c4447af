using System;
using System.Globalization;
using System.IO;
using LitJson;
using UnityEngine;
using Xunit;

public class TuningTests
{
	static readonly string Shipped = Path.Combine(AppContext.BaseDirectory, "StreamingAssets", "info_load_file.json");

	// A section of the shipped file: its key carries the "<<<" marker after the name the game reads.
	static JsonData Entry(JsonData file, string section, int index)
	{
		foreach (string key in file.Keys)
			if (key.StartsWith(section + "<")) return file[key][0][index];
		throw new Exception("no section " + section);
	}

	static float Num(JsonData entry, string key) { return float.Parse((string)entry[key], CultureInfo.InvariantCulture); }

	[Fact]
	public void Start_up_accepts_the_shipped_file_and_uses_its_values()
	{
		JsonData file = JsonMapper.ToObject(File.ReadAllText(Shipped));

		// On a device whose locale writes decimals with a comma, the file's dotted decimals still read the same.
		CultureInfo device = CultureInfo.CurrentCulture;
		CultureInfo comma = (CultureInfo)CultureInfo.InvariantCulture.Clone();
		comma.NumberFormat.NumberDecimalSeparator = ",";
		comma.NumberFormat.NumberGroupSeparator = ".";
		GameInfoController cc;
		try
		{
			CultureInfo.CurrentCulture = comma;
			cc = Game.Start(Directory.CreateTempSubdirectory().FullName, 1, SystemLanguage.English);
		}
		finally { CultureInfo.CurrentCulture = device; }

		Assert.True(cc.AuthorisedJson);
		Assert.True(Game.Ready);
		Assert.Equal((int)Num(Entry(file, "ENEMIES", 0), "chance_of_nothing_appearing"), cc.emptyness_possibility);
		Assert.Equal((int)Num(Entry(file, "ENEMIES", 1), "chance_of_appearance"), cc.e_1_possibility);
		// The starting launcher (cannon6, entry 2 of CANNONS) fires with the file's power.
		float power = Num(Entry(file, "CANNONS", 2), "shoot_power");
		Assert.Equal(power, cc.cannon_6_shoot_power);
		Assert.Equal(power, cc.cannonRef.GetComponent<CannonScript>().turretStrength);
		float multiplier = Num(Entry(file, "SHOP", 0), "prices_multiplier");
		Assert.Equal(Mathf.CeilToInt(Num(Entry(file, "GUNS", 1), "price") * multiplier), cc.gun_1price);
		Assert.Equal(Num(Entry(file, "IMPORTANT_GAME_PLAY_VALUES", 1), "control_strength"), cc.control_strength);
		Assert.Equal(Num(Entry(file, "IMPORTANT_GAME_PLAY_VALUES", 3), "time_scale"), cc.gameTimeScale);
		// Each spawn table ends with its empty band, after the whole band of its last enemy.
		Assert.Equal(cc.e_28_start_offset + cc.e_28_possibility + cc.emptyness_possibility, cc.spawnMax);
		Assert.Equal(cc.e_34_start_offset + cc.e_34_possibility + cc.air_emptyness_possibility, cc.remember_spawnMaxAir);
		Assert.Empty(EngineHost.Exceptions);
	}

	[Fact]
	public void A_file_differing_by_one_character_is_refused_and_the_character_stays_frozen()
	{
		string text = File.ReadAllText(Shipped);
		string changed = text.Replace("\"control_strength\": \"32\"", "\"control_strength\": \"33\"");
		Assert.Equal(text.Length, changed.Length);
		Assert.NotEqual(text, changed);
		string folder = Directory.CreateTempSubdirectory().FullName;
		File.WriteAllText(Path.Combine(folder, "info_load_file.json"), changed);
		string before = Application.streamingAssetsPath;
		GameInfoController cc;
		try
		{
			Application.streamingAssetsPath = folder;
			cc = Game.Start(Directory.CreateTempSubdirectory().FullName, 1, SystemLanguage.English);
		}
		finally { Application.streamingAssetsPath = before; }

		Assert.False(cc.AuthorisedJson);
		Assert.Equal("Unauthorised json changes, game cannot continue.", cc.GUIScriptRef.debug_text.text);
		Assert.True(cc.GUIScriptRef.debug_text.gameObject.activeSelf);
		UnitScript us = cc.unitScriptRef;
		Assert.True(us.rb.isKinematic);
		Assert.False(us.enabled);
		Assert.False(us.gameObject.activeSelf);
		Assert.False(Game.Ready);
		// A player's press and release on the aim point: the character may be put at the muzzle, but it does not fly.
		Vector2 aim = Camera.main.WorldToScreenPoint(Game.AimPoint());
		Game.Touch(TouchPhase.Began, aim);
		for (int i = 0; i < 20; i++) Game.Step();
		Game.Touch(TouchPhase.Ended, aim);
		Game.Step();
		Input.ClearTouches();
		Vector3 pos = us.transform.position;
		for (int i = 0; i < 60; i++) Game.Step();
		Assert.Equal(pos, us.transform.position);
		Assert.True(us.rb.isKinematic);
		Assert.Equal(Vector2.zero, us.rb.velocity);
		Assert.Empty(EngineHost.Exceptions);
	}
}
