using System.IO;
using UnityEngine;
using Xunit;

public class LanguageTests
{
	// Opens the settings panel and its language menu as the player's buttons do.
	static Settings OpenLanguageMenu(GameInfoController cc)
	{
		cc.GUIScriptRef.clickSettings(true);
		Game.Step();
		Settings s = cc.GUIScriptRef.settingsScript;
		s.ClickLanguageMenu();
		Assert.True(s.languagesettings.activeSelf);
		Assert.False(s.mainsettings.activeSelf);
		return s;
	}

	[Fact]
	public void The_language_follows_the_system_language_unless_the_player_picked_one()
	{
		string dir = Directory.CreateTempSubdirectory().FullName;
		GameInfoController cc = Game.Start(dir, 1, SystemLanguage.French);

		Assert.Equal(GameInfoController.Language.French, GameInfoController.language);
		Assert.Equal("Regarde une vidéo et gagne 25 coquillages gratuits !", cc.gameOverScriptRef.watch_ad_txt.text);
		Assert.Equal("Distance atteinte", cc.gameOverScriptRef.distanceReachedTXTTranslation.text);
		Assert.Contains("Language:French (Auto)", GameAnalyticsSDK.GameAnalytics.DesignEvents);

		// The first start saved without a choice of the player's: the next start follows the new system language.
		cc = Game.Start(dir, 1, SystemLanguage.German);
		Assert.Contains("Loaded Save", Debug.History);
		Assert.Equal(GameInfoController.Language.German, GameInfoController.language);
		Assert.Equal("Erreichte Distanz", cc.gameOverScriptRef.distanceReachedTXTTranslation.text);
		Assert.Empty(EngineHost.Exceptions);
	}

	[Fact]
	public void A_language_chosen_in_the_settings_changes_the_texts_and_survives_a_new_start()
	{
		string dir = Directory.CreateTempSubdirectory().FullName;
		GameInfoController cc = Game.Start(dir, 1, SystemLanguage.English);
		Settings s = OpenLanguageMenu(cc);
		Assert.Equal("Settings", s.settings.text);

		// Back leaves the language as it was.
		s.clickBackFromLanguages();
		Assert.False(s.languagesettings.activeSelf);
		Assert.True(s.mainsettings.activeSelf);
		Assert.Equal(GameInfoController.Language.English, GameInfoController.language);

		s.ClickLanguageMenu();
		s.WhichLanguage("french");
		Assert.Equal(GameInfoController.Language.French, GameInfoController.language);
		Assert.True(cc.hasPickedDifferentLanguage);
		Assert.Equal("Paramètres", s.settings.text);
		Assert.Equal("Langue", s.languageBtnTxt.text);
		Assert.Equal("Distance atteinte", cc.gameOverScriptRef.distanceReachedTXTTranslation.text);
		Assert.True(s.mainsettings.activeSelf);
		Assert.False(s.languagesettings.activeSelf);

		// A new start on an English device loads the saved choice.
		cc = Game.Start(dir, 2, SystemLanguage.English);
		Assert.Contains("Loaded Save", Debug.History);
		Assert.True(cc.hasPickedDifferentLanguage);
		Assert.Equal(GameInfoController.Language.French, GameInfoController.language);
		Assert.Equal("Distance atteinte", cc.gameOverScriptRef.distanceReachedTXTTranslation.text);
		Assert.Empty(EngineHost.Exceptions);
	}

	[Fact]
	public void Choosing_Arabic_shows_the_words_shaped_for_a_left_to_right_renderer()
	{
		GameInfoController cc = Game.Start(Directory.CreateTempSubdirectory().FullName, 1, SystemLanguage.English);
		Settings s = OpenLanguageMenu(cc);
		s.WhichLanguage("arabic");

		// "اللغة": isolated alef, lam initial, lam and ghain medial, teh marbuta final, written right to left.
		Assert.Equal("\uFE94\uFED0\uFEE0\uFEDF\uFE8D", s.language.text);
		Assert.Empty(EngineHost.Exceptions);
	}

	[Fact]
	public void The_Arabic_shaping_rules_as_the_game_applies_them()
	{
		GameInfoController cc = Game.Start(Directory.CreateTempSubdirectory().FullName, 1, SystemLanguage.Arabic);
		Assert.Equal(GameInfoController.Language.Arabic, GameInfoController.language);
		cc.GUIScriptRef.clickSettings(true);
		Game.Step();

		// Settings' fixed word "الرصاص": letters that never join forward (alef, reh) break the word.
		Assert.Equal("\uFEB9\uFE8E\uFEBB\uFEAE\uFEDF\uFE8D", cc.GUIScriptRef.settingsScript.arabicLanguageTXTtoFix.text);
		// "زيوس 2000": the number keeps its own order, left of the reversed word.
		Assert.Equal("2000 \uFEB1\uFEEE\uFEF3\uFEAF", GameInfoController.TranslateWord(GameInfoController.Word.cannon_2name));
		// "لا، شكرا": lam then alef become one ligature; the Arabic comma stays unshaped.
		Assert.Equal("\uFE8D\uFEAE\uFEDC\uFEB7 \u060C\uFEFB", GameInfoController.TranslateWord(GameInfoController.Word.rate_never));
		// Each line is ordered on its own and the lines keep their order.
		string[] lines = GameInfoController.TranslateWord(GameInfoController.Word.plz_dont_skip).Split('\n');
		Assert.Equal(2, lines.Length);
		Assert.Equal("\uFEEE\uFEF3\uFEAA\uFEF4\uFED4\uFEDF\uFE8D \uFEC2\uFEA8\uFE98\uFE97 \uFEFB", lines[0]);
		Assert.Empty(EngineHost.Exceptions);
	}
}
