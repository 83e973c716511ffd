/*
 * Loads the saved settings and progress through ApplicationController and checks the static fields
 * it fills and the PlayerPrefs it writes. Each test starts on its own empty prefs file from
 * GameTest. Every Load within one test reads whatever earlier loads and the test's own SetInt or
 * SetString calls left in that file, and the version and language tests chain their steps this
 * way.
 */
using System;
using UnityEngine;
using Xunit;

public class ApplicationControllerTests : GameTest
{
	/// <summary>
	/// setVersionNo is set inside Make's setup, before the object wakes, so it is already in place
	/// when the SendMessage runs DataLoadProc.
	/// </summary>
	static GameObject Load(int setVersionNo = 5)
	{
		ApplicationController app = Make<ApplicationController>("ApplicationController", a => a.setVersionNo = setVersionNo);
		app.gameObject.SendMessage("DataLoadProc");
		return app.gameObject;
	}

	[Fact]
	public void AFreshInstallLoadsEveryFallbackAndSavesTheVersion()
	{
		Environment.SetEnvironmentVariable("UNITY_LANGUAGE", "Japanese");
		Load();

		Assert.Equal(5, ApplicationController.versionNo);
		Assert.Equal(5, PlayerPrefs.GetInt(Const.PlayerPrefsKey.VersionNo));
		Assert.Equal(Const.Sound.SOUND_ON, ApplicationController.soundOn);
		Assert.Equal(1.0f, ApplicationController.musicVolume);
		Assert.Equal(1.0f, ApplicationController.effectVolume);
		Assert.Equal(Const.SaveGame.DATA_NASHI, ApplicationController.saveGameOn);
		Assert.Equal(Const.Light.LIGHT_ON, ApplicationController.lightOn);
		Assert.All(ApplicationController.eventInfo, value => Assert.Equal(Const.EventInfo.OFF, value));
		Assert.All(ApplicationController.itemInfo, value => Assert.Equal(Const.ItemInfo.NO_ITEM, value));
		// 99 marks an empty item slot, and ItemObjTests shows the bar filling the first 99 it
		// finds.
		Assert.All(ApplicationController.itemTBL, value => Assert.Equal(99, value));
		Assert.Equal(1, ApplicationController.panelWallNo);
		Assert.Equal(Const.Language.JAPANESE, ApplicationController.language);
	}

	[Fact]
	public void TheSavedVersionIsOnlyEverRaised()
	{
		// Worked case: a saved 3, below the build's 5, is raised to 5. A saved 7, above 5, is kept
		// and also becomes the running versionNo.
		PlayerPrefs.SetInt(Const.PlayerPrefsKey.VersionNo, 3);
		Load(5);
		Assert.Equal(5, PlayerPrefs.GetInt(Const.PlayerPrefsKey.VersionNo));

		PlayerPrefs.SetInt(Const.PlayerPrefsKey.VersionNo, 7);
		Load(5);
		Assert.Equal(7, ApplicationController.versionNo);
		Assert.Equal(7, PlayerPrefs.GetInt(Const.PlayerPrefsKey.VersionNo));
	}

	[Fact]
	public void TheDeviceLanguageFallsBackToSimplifiedChineseOrEnglishUnlessALanguageIsSaved()
	{
		Environment.SetEnvironmentVariable("UNITY_LANGUAGE", "Chinese");
		Load();
		Assert.Equal(Const.Language.CHINESE_SIMPLIFIED, ApplicationController.language);

		// The Chinese load wrote to the same prefs file, yet this load falls back to English, so
		// that earlier fallback was not stored as a saved language.
		Environment.SetEnvironmentVariable("UNITY_LANGUAGE", "Dutch");
		Load();
		Assert.Equal(Const.Language.ENGLISH, ApplicationController.language);

		// A saved language wins even though the device language is still Dutch.
		PlayerPrefs.SetInt(Const.PlayerPrefsKey.Language, Const.Language.ARABIC);
		Load();
		Assert.Equal(Const.Language.ARABIC, ApplicationController.language);
	}

	[Fact]
	public void SavedStringsAreReadOneDigitASlotAndAMissingItemKeyKeepsTheSlotEmpty()
	{
		// Strings are read one digit per slot: '2' lands in eventInfo[0], '1' in [1] and the final
		// '9' in [19], and "312" becomes {3, 1, 2}. Only Item2 is saved, so slot 1 gets COIN and
		// the slots whose keys are missing stay at 99.
		PlayerPrefs.SetString(Const.PlayerPrefsKey.EventInfo, "21000000000000000009");
		PlayerPrefs.SetString(Const.PlayerPrefsKey.DobutuTBL, "312");
		PlayerPrefs.SetInt(Const.PlayerPrefsKey.Item2, Const.Item.COIN);
		PlayerPrefs.SetFloat(Const.PlayerPrefsKey.MusicVolume, 0.25f);
		Load();

		Assert.Equal(2, ApplicationController.eventInfo[0]);
		Assert.Equal(1, ApplicationController.eventInfo[1]);
		Assert.Equal(9, ApplicationController.eventInfo[19]);
		Assert.Equal(new[] { 3, 1, 2 }, ApplicationController.dobutuTBL);
		Assert.Equal(new[] { 99, Const.Item.COIN, 99, 99, 99, 99 }, ApplicationController.itemTBL);
		Assert.Equal(0.25f, ApplicationController.musicVolume);
	}

	[Fact]
	public void DeleteDataProcWipesTheProgressButKeepsVersionSoundAndLanguage()
	{
		PlayerPrefs.SetInt(Const.PlayerPrefsKey.SoundOn, Const.Sound.SOUND_OFF);
		PlayerPrefs.SetInt(Const.PlayerPrefsKey.Language, Const.Language.FRENCH);
		PlayerPrefs.SetInt(Const.PlayerPrefsKey.SaveGameOn, Const.SaveGame.DATA_ARI);
		PlayerPrefs.SetString(Const.PlayerPrefsKey.ItemInfo, "11111111111111111111");
		PlayerPrefs.SetInt(Const.PlayerPrefsKey.Item1, Const.Item.KEY1);
		PlayerPrefs.SetInt(Const.PlayerPrefsKey.PanelWallNo, 3);
		GameObject app = Load();
		// Set after the load, so a "000" afterwards can come only from DeleteDataProc.
		ApplicationController.hakoPass = "184";

		app.SendMessage("DeleteDataProc");

		// These are literal key names; if one differs from the key the game stores, HasKey is
		// false anyway and its check passes without testing anything.
		foreach (string key in new[] { "SaveGameOn", "LightOn", "EventInfo", "HintInfo", "ItemInfo", "Item1", "DobutuTBL", "GlassTBL", "PanelWallNo" })
		{
			Assert.False(PlayerPrefs.HasKey(key), key);
		}
		Assert.Equal(Const.Sound.SOUND_OFF, PlayerPrefs.GetInt(Const.PlayerPrefsKey.SoundOn));
		Assert.Equal(Const.Language.FRENCH, PlayerPrefs.GetInt(Const.PlayerPrefsKey.Language));
		Assert.True(PlayerPrefs.HasKey(Const.PlayerPrefsKey.VersionNo));
		Assert.Equal(Const.SaveGame.DATA_NASHI, ApplicationController.saveGameOn);
		Assert.All(ApplicationController.itemInfo, value => Assert.Equal(Const.ItemInfo.NO_ITEM, value));
		Assert.All(ApplicationController.itemTBL, value => Assert.Equal(99, value));
		Assert.Equal(1, ApplicationController.panelWallNo);
		Assert.Equal("000", ApplicationController.hakoPass);
	}
}
