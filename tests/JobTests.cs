/*
 * Plays each feature of the game on the example scene with the same tap lines the example program
 * reads, then checks the scene, PlayerPrefs, mixer values and printed log. Several tests call
 * PlayerLoop.Reset and StartGame again mid-test to stand for a restart. The scene is rebuilt, but
 * the test's prefs file stays, so what the first run saved is what the second run loads. The
 * helpers read an Image, a RawImage's texture name (null when it has no texture) and a float from
 * the master mixer.
 */
using System;
using AutoLocalization;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// One test for each job of the game, played on the example's scene the way the tap loop plays it.
/// </summary>
public class JobTests : GameTest
{
	const string NewGame = "tap StartButton OnStartButton";

	static Image ImageOf(string path) => Find(path).GetComponent<Image>();

	static string Texture(string path) => Find(path).GetComponent<RawImage>().texture?.name;

	static float Mixer(string name)
	{
		Find("AudioMixerController").GetComponent<AudioMixerController>().m_MasterMixer.GetFloat(name, out float value);
		return value;
	}

	[Fact]
	public void Launch()
	{
		// Set to true first, so the assert below shows the game turning multi-touch off.
		Input.multiTouchEnabled = true;
		PlayerPrefs.SetInt(Const.PlayerPrefsKey.SoundOn, Const.Sound.SOUND_OFF);
		PlayerPrefs.SetFloat(Const.PlayerPrefsKey.MusicVolume, 0.5f);
		PlayerPrefs.SetInt(Const.PlayerPrefsKey.Language, Const.Language.JAPANESE);
		StartGame();

		Assert.False(Input.multiTouchEnabled);
		Assert.True(Shown("Title"));
		Assert.False(Shown("GamePlay"));
		Assert.Equal(AvailableLanguage.Japanese, LocalizationData.Entity.CurrentLanguage);
		// Sound off sends the master to -80 dB while the music and effect levels stay as saved.
		// The expected values fit a linear map of 0..1 onto -80..0 dB: 0.5 gives -40, the unsaved
		// 1.0 gives 0, and in Sound 0.25 gives -60.
		Assert.Contains("[Mixer] masterVol = -80 dB", Output);
		Assert.Equal(-40f, Mixer("MusicVolume"));
		Assert.Equal(0f, Mixer("EffectVolume"));
	}

	[Fact]
	public void NewGame_()
	{
		StartGame();
		// There is no saved game yet, so the start button goes straight to play and saves
		// SaveGameOn as DATA_ARI.
		Play(NewGame, "tap GameController GetItem 11", "tap ZoomItemBoard(Clone) OnCloseButton");
		Assert.True(Shown("GamePlay"));
		Assert.Equal(Const.SaveGame.DATA_ARI, PlayerPrefs.GetInt(Const.PlayerPrefsKey.SaveGameOn));

		// Restart on the same prefs file: a save now exists, so the start button asks first
		// through NewGameKakuninBoard.
		PlayerLoop.Reset();
		StartGame();
		Play(NewGame, "tap NewGameKakuninBoard(Clone) OnCloseButton");
		Assert.True(Shown("Title"));
		Assert.False(Shown("NewGameKakuninBoard(Clone)"));

		Play(NewGame, "tap NewGameKakuninBoard(Clone) OnCheckButton");
		Assert.True(Shown("GamePlay"));
		// Confirming wipes the earlier progress, so the Item1 key is gone, while SaveGameOn is
		// written again.
		Assert.Equal(Const.ItemInfo.NO_ITEM, ApplicationController.itemInfo[Const.Item.COIN]);
		Assert.False(PlayerPrefs.HasKey(Const.PlayerPrefsKey.Item1));
		Assert.Equal(Const.SaveGame.DATA_ARI, PlayerPrefs.GetInt(Const.PlayerPrefsKey.SaveGameOn));
	}

	[Fact]
	public void Continue()
	{
		PlayerPrefs.SetInt(Const.PlayerPrefsKey.SaveGameOn, Const.SaveGame.DATA_ARI);
		// A saved wall 2 with the light off is expected to put PanelWalls at x = -5000 on load,
		// with TILE_MARU's sprite in slot 1.
		PlayerPrefs.SetString(Const.PlayerPrefsKey.ItemInfo, "00100000000000000000");
		PlayerPrefs.SetInt(Const.PlayerPrefsKey.Item1, Const.Item.TILE_MARU);
		PlayerPrefs.SetInt(Const.PlayerPrefsKey.LightOn, Const.Light.LIGHT_OFF);
		PlayerPrefs.SetInt(Const.PlayerPrefsKey.PanelWallNo, 2);
		StartGame();
		Play("tap LoadGameButton OnLoadGameButton");

		Assert.False(Shown("Title"));
		Assert.Equal("TileMaruSprite", ImageOf("GamePlay/ItemObj/ItemImage1").sprite.name);
		Assert.Equal(new Vector3(-5000f, 0f, 0f), Find("GamePlay/PanelWallCanvas/PanelWalls").transform.localPosition);
	}

	[Fact]
	public void Room()
	{
		PlayerPrefs.SetString(Const.PlayerPrefsKey.ItemInfo, "02000000000000000000");
		PlayerPrefs.SetInt(Const.PlayerPrefsKey.Item1, Const.Item.PIC_PARTS);
		StartGame();
		// The load button works here even though the test never saves SaveGameOn.
		Play("tap LoadGameButton OnLoadGameButton");
		Assert.Equal(Const.ItemInfo.GET_ITEM, ApplicationController.itemInfo[Const.Item.PIC_PARTS]);
		Assert.Contains("[Sound] BGM", Output);
		Assert.True(Shown("Screen100(Clone)") && Shown("Screen200(Clone)") && Shown("Screen300(Clone)") && Shown("Screen400(Clone)"));

		// From wall 1, Left moves PanelWalls to -3000 and Right returns to wall 1. The second Left
		// moves back to -3000 before the switch is tapped.
		Play("tap LeftButton OnLeftButton");
		Assert.Equal(new Vector3(-3000f, 0f, 0f), Find("GamePlay/PanelWallCanvas/PanelWalls").transform.localPosition);
		Play("tap RightButton OnRightButton");
		Assert.Equal(1, ApplicationController.panelWallNo);
		Play("tap LeftButton OnLeftButton");

		// Switching the light off moves PanelWalls to -7000 and shows Screen710, and LIGHT_OFF is
		// saved at once.
		Play("tap SwitchButton OnSwitchButton");
		Assert.Equal(new Vector3(-7000f, 0f, 0f), Find("GamePlay/PanelWallCanvas/PanelWalls").transform.localPosition);
		Assert.True(Shown("Screen710(Clone)"));
		Assert.Contains("[Sound] LightSwitchSound", Output);
		Assert.Equal(Const.Light.LIGHT_OFF, PlayerPrefs.GetInt(Const.PlayerPrefsKey.LightOn));

		// Switching back on from Screen360 keeps that screen showing and saves LIGHT_ON.
		Play("tap Screen300(Clone)/Button360 OnBackButton", "tap Screen360(Clone)/Button361 OnBackButton", "tap SwitchButton OnSwitchButton");
		Assert.True(Shown("Screen360(Clone)"));
		Assert.Equal(Const.Light.LIGHT_ON, PlayerPrefs.GetInt(Const.PlayerPrefsKey.LightOn));
	}

	[Fact]
	public void Screens()
	{
		StartGame();
		Play(NewGame, "tap Screen100(Clone)/Button110 OnBackButton");
		Assert.True(Shown("Screen110(Clone)"));
		Assert.False(Shown("Screen100(Clone)"));
		// Opening Screen110 sets SHIKAKE4's digit in the saved HintInfo string.
		Assert.Equal('1', PlayerPrefs.GetString(Const.PlayerPrefsKey.HintInfo)[Const.Hint.SHIKAKE4]);

		// With HIKIDASHI1 on, Button440 leads to Screen450, while hintScreenNo still records 440.
		ApplicationController.eventInfo[Const.Event.HIKIDASHI1] = Const.EventInfo.ON;
		Play("tap Screen400(Clone)/Button440 OnBackButton");
		Assert.True(Shown("Screen450(Clone)"));
		Assert.Equal(440, ApplicationController.hintScreenNo);

		Play("tap Screen300(Clone)/Button380 OnBackButton");
		Assert.Contains("[Sound] OpenDoorSound", Output);
		// The door screen hides the menu, the item bar and the Left button.
		Assert.False(Shown("MenuObj") || Shown("ItemObj") || Shown("LeftButton"));
		Assert.True(Shown("Screen380(Clone)"));

		Play("tap Screen380(Clone)/Button381 OnBackButton");
		Assert.True(Shown("GameClear"));
		Assert.Contains("[Analytics] GameClear Clear=CLEAR", Output);
	}

	[Fact]
	public void ScreenPuzzles()
	{
		StartGame();
		Play(NewGame, "tap GameController GetItem 11", "tap ZoomItemBoard(Clone) OnCloseButton",
			"tap Screen100(Clone)/Button150 OnBackButton", "tap Screen150(Clone) OnButton153");
		// With no item selected, OnButton153 opens Screen153.
		Assert.True(Shown("Screen153(Clone)"));

		// With slot 1 selected, the same tap uses the item instead. Screen120's image changes to
		// texture 121, and COIN is expected at GET_ITEM.
		Play("tap Screen153(Clone)/BackButton OnBackButton", "tap ItemObj OnItemButton1", "tap Screen150(Clone) OnButton153");
		Assert.Equal("121", Texture("GamePlay/PanelWallCanvas/PanelWalls/PanelWall1/PanelWall1CanvasParent/Screen120(Clone)/ScreenImage"));
		Assert.Contains("[Sound] NejiSound", Output);
		Assert.Equal(Const.ItemInfo.GET_ITEM, ApplicationController.itemInfo[Const.Item.COIN]);

		// OnButton121 takes two taps: the first shows the item, the second puts KEY2 in the bar
		// and hides it.
		Play("tap Screen120(Clone) OnButton121");
		Assert.True(Shown("Screen120(Clone)/Item"));
		Play("tap Screen120(Clone) OnButton121");
		Assert.Contains(Const.Item.KEY2, ApplicationController.itemTBL);
		Assert.False(Shown("Screen120(Clone)/Item"));
	}

	[Fact]
	public void Items()
	{
		StartGame();
		// OnButton211 saves PIC_PARTS to Item1 at once and shows it on ZoomItemBoard. While the
		// board is open, the menu is hidden and the Left arrow's image is disabled.
		Play(NewGame, "tap Screen200(Clone)/Button210 OnBackButton", "tap Screen210(Clone) OnButton211");
		Assert.Contains("[Sound] GetItemSound", Output);
		Assert.Equal(Const.Item.PIC_PARTS, PlayerPrefs.GetInt(Const.PlayerPrefsKey.Item1));
		Assert.Equal("item1", Texture("BoardCanvas/ZoomItemBoard(Clone)/ItemImage"));
		Assert.False(Shown("MenuObj"));
		Assert.False(ImageOf("GamePlay/LeftButton/Image").enabled);

		Play("tap ZoomItemBoard(Clone) OnCloseButton");
		Assert.True(Shown("MenuObj") && ImageOf("GamePlay/LeftButton/Image").enabled);
		Assert.Equal(Const.ItemInfo.GET_ITEM, ApplicationController.itemInfo[Const.Item.PIC_PARTS]);

		// A first tap on a slot selects it with an orange frame. A second tap on the selected slot
		// opens ZoomItemBoard and marks the item ZOOM_ITEM.
		Play("tap ItemObj OnItemButton1");
		Assert.Equal(new Color32(255, 132, 0, 255), ImageOf("GamePlay/ItemObj/FrameImage1").color);
		Play("tap ItemObj OnItemButton1");
		Assert.True(Shown("ZoomItemBoard(Clone)"));
		Assert.Equal(Const.ItemInfo.ZOOM_ITEM, ApplicationController.itemInfo[Const.Item.PIC_PARTS]);
	}

	[Fact]
	public void Memo()
	{
		StartGame();
		// The tap line calls SetActive on ZoomMemoBoard directly to open it.
		Play(NewGame, "tap Screen400(Clone)/Button420 OnBackButton", "tap Screen420(Clone)/ZoomMemoBoard SetActive true");
		Assert.False(Shown("MenuObj"));
		Assert.False(ImageOf("GamePlay/RightButton/Image").enabled);
		Assert.Contains("[Sound] OpenMemoSound", Output);
		Assert.Equal('1', PlayerPrefs.GetString(Const.PlayerPrefsKey.HintInfo)[Const.Hint.DOBUTU]);

		Play("tap ZoomMemoBoard OnCloseButton");
		Assert.False(Shown("ZoomMemoBoard"));
		Assert.True(Shown("MenuObj") && ImageOf("GamePlay/RightButton/Image").enabled);
	}

	[Fact]
	public void Hint()
	{
		StartGame();
		Play(NewGame, "tap MenuObj/HintButton OnHintButton", "tap WatchAdsBoard(Clone) OnWatchButton");
		// Log order from the tap sound onward: the bottom banner is destroyed, then the BGM stops,
		// then the BGM starts again. The other banner comes back and the hint is logged in the
		// same stretch.
		string video = Output.Substring(Output.IndexOf("[Sound] TapSystemButtonSound"));
		Assert.True(video.IndexOf("[AdMob] banner test-banner destroyed") < video.IndexOf("[Sound] stop BGM"));
		Assert.True(video.IndexOf("[Sound] stop BGM") < video.IndexOf("[Sound] BGM"));
		Assert.Contains("[Adfurikun] banner shown", video);
		Assert.Contains("[Analytics] Hint HintNo=1", video);
		Assert.True(Shown("Hint1(Clone)"));
		// The controller's audio source is expected to be playing again once the hint board is up.
		Assert.True(Find("GameController").GetComponent<GameplayController>().m_AudioSource.isPlaying);

		Play("tap HintBoard(Clone) OnCloseButton");
		Assert.False(Shown("HintBoard(Clone)"));
	}

	[Fact]
	public void Answer()
	{
		StartGame();
		// OnAnserButton, spelled as the game spells it, asks for a second video before AnswerBoard
		// shows Answer2 for Hint2.
		Play(NewGame, "tap GameController GetItem 1", "tap ZoomItemBoard(Clone) OnCloseButton",
			"tap MenuObj/HintButton OnHintButton", "tap WatchAdsBoard(Clone) OnWatchButton",
			"tap Hint2(Clone) OnAnserButton", "tap WatchAdsBoard(Clone) OnWatchButton");
		Assert.True(Shown("AnswerBoard(Clone)/Answer2(Clone)"));

		Play("tap AnswerBoard(Clone) OnCloseButton");
		Assert.False(Shown("AnswerBoard(Clone)"));
	}

	[Fact]
	public void VideoFailure()
	{
		Environment.SetEnvironmentVariable("ADS_FAIL", "1");
		// Orientation is cleared first, so the Portrait assert below shows the failure path
		// setting it.
		Screen.orientation = default;
		StartGame();
		Play(NewGame, "tap MenuObj/HintButton OnHintButton", "tap WatchAdsBoard(Clone) OnWatchButton");
		Assert.True(Shown("ErrorMovieAdBoard(Clone)"));
		Assert.False(Shown("HintBoard(Clone)"));
		Assert.Equal(ScreenOrientation.Portrait, Screen.orientation);
		Assert.True(Find("GameController").GetComponent<GameplayController>().m_AudioSource.isPlaying);
		// The banner line is the last thing printed, so nothing follows it on the failure path.
		Assert.EndsWith("[Adfurikun] banner shown" + Environment.NewLine, Output);

		Play("tap ErrorMovieAdBoard(Clone) OnCloseButton");
		Assert.False(Shown("ErrorMovieAdBoard(Clone)"));
	}

	[Fact]
	public void Menu()
	{
		StartGame();
		Play(NewGame, "tap MenuObj/MenuButton OnMenuButton", "tap MenuBoard(Clone) OnHowToPlayButton");
		Assert.True(Shown("HowToPlayBoard(Clone)"));
		Assert.False(Shown("MenuBoard(Clone)"));

		Play("tap HowToPlayBoard(Clone) OnCloseButton", "tap MenuObj/MenuButton OnMenuButton", "tap MenuBoard(Clone) OnLanguageButton");
		Assert.True(Shown("LanguageBoard(Clone)"));

		Play("tap LanguageBoard(Clone) OnCloseButton", "tap MenuObj/MenuButton OnMenuButton", "tap MenuBoard(Clone) OnCloseButton");
		Assert.False(Shown("MenuBoard(Clone)"));

		Play("tap MenuObj/MenuButton OnMenuButton");
		// Sent directly, outside Play, so Frames can step through the wait. At 0.4 s the
		// interstitial is playing and the title is still hidden; by 0.8 s the title is back and
		// the game and menu are gone.
		GameObject.Find("MenuBoard(Clone)").SendMessage("OnGoTitleButton");
		Frames(0.4f);
		Assert.Contains("[Adfurikun] interstitial video plays", Output);
		Assert.False(Shown("Title"));
		Frames(0.4f);
		Assert.True(Shown("Title"));
		Assert.False(Shown("GamePlay") || Shown("MenuBoard(Clone)"));
	}

	[Fact]
	public void HowToPlay()
	{
		StartGame();
		// Left from Page1 wraps to Page5, and two Rights then reach Page2 by way of Page1.
		Play("tap HowToPlayButton OnHowToPlayButton", "tap HowToPlayBoard(Clone) OnLeftButton");
		Assert.True(Shown("HowToPlayBoard(Clone)/Page5"));
		Assert.False(Shown("HowToPlayBoard(Clone)/Page1"));

		Play("tap HowToPlayBoard(Clone) OnRightButton", "tap HowToPlayBoard(Clone) OnRightButton");
		Assert.False(Shown("HowToPlayBoard(Clone)/Page2/SelectImage"));
		// SelectImage on Page2 appears after two seconds of frames, not on arrival.
		Play("wait 2");
		Assert.True(Shown("HowToPlayBoard(Clone)/Page2/SelectImage"));

		Play("tap HowToPlayBoard(Clone) OnCloseButton");
		Assert.False(Shown("HowToPlayBoard(Clone)"));
	}

	[Fact]
	public void Language()
	{
		StartGame();
		Play("tap LanguageButton OnLanguageButton", "tap LanguageBoard(Clone) OnFrenchButton");
		Assert.Equal(Const.Language.FRENCH, PlayerPrefs.GetInt(Const.PlayerPrefsKey.Language));
		Assert.Equal("CheckedSprite", ImageOf("BoardCanvas/LanguageBoard(Clone)/FrenchButtonImage").sprite.name);
		Assert.Equal("UnCheckedSprite", ImageOf("BoardCanvas/LanguageBoard(Clone)/EnglishButtonImage").sprite.name);
		Assert.Equal(AvailableLanguage.French, LocalizationData.Entity.CurrentLanguage);

		// Arabic switches the start button to its AR image but leaves the localization language at
		// French.
		Play("tap LanguageBoard(Clone) OnArabicButton");
		Assert.True(Shown("StartButton/Label/ARText"));
		Assert.False(Shown("StartButton/Label/Text"));
		Assert.Equal(AvailableLanguage.French, LocalizationData.Entity.CurrentLanguage);

		Play("tap LanguageBoard(Clone) OnCloseButton");
		Assert.False(Shown("LanguageBoard(Clone)"));
	}

	[Fact]
	public void Sound()
	{
		StartGame();
		Play(NewGame, "tap MenuObj/MenuMusicButton OnMusicButton", "tap SoundBoard(Clone)/MusicButton OnMusicButton");
		// Turning music off sets the master to -80 dB and shows OffImage on the menu's music
		// button.
		Assert.Equal(-80f, Mixer("masterVol"));
		Assert.Equal(Const.Sound.SOUND_OFF, PlayerPrefs.GetInt(Const.PlayerPrefsKey.SoundOn));
		Assert.True(Shown("MenuObj/MenuMusicButton/OffImage"));

		Play("tap SoundBoard(Clone) OnMusicSlider 0.5", "tap SoundBoard(Clone) OnEffectSlider 0.25", "tap SoundBoard(Clone) OnCloseButton");
		Assert.Equal(-40f, Mixer("MusicVolume"));
		Assert.Equal(-60f, Mixer("EffectVolume"));

		// After a restart, the slider shows the saved 0.5 and the effect level of -60 is applied
		// again.
		PlayerLoop.Reset();
		StartGame();
		Play("tap LoadGameButton OnLoadGameButton", "tap MenuObj/MenuMusicButton OnMusicButton");
		Assert.Equal(0.5f, Find("BoardCanvas/SoundBoard(Clone)/MusicSlider").GetComponent<Slider>().value);
		Assert.Equal(-60f, Mixer("EffectVolume"));
	}

	[Fact]
	public void GameClear()
	{
		StartGame();
		// After 3.1 s on GameClear, a store page link is printed without any tap.
		Play(NewGame, "tap Screen300(Clone)/Button380 OnBackButton", "tap Screen380(Clone)/Button381 OnBackButton", "wait 3.1");
		Assert.Contains("[URL] https://play.google.com/store/apps/details?id=com.example.app", Output);

		Play("tap GameClear OnGoTitleButton");
		Assert.Contains("[Adfurikun] interstitial video plays", Output);
		Assert.True(Shown("Title"));
		Assert.False(Shown("GameClear") || Shown("GamePlay"));

		Play("tap LoadGameButton OnLoadGameButton", "tap Screen300(Clone)/Button380 OnBackButton", "tap Screen380(Clone)/Button381 OnBackButton", "tap GameClear OnReviewButton", "wait 4");
		// There are two store-page links in all: waiting 4 s after the review tap adds no third.
		// The last one printed names a different app id from the first.
		Assert.Equal(3, Output.Split("[URL] https://play.google.com/store/apps/details?id=").Length);
		Assert.EndsWith("[URL] https://play.google.com/store/apps/details?id=com.milavo.escapegame.room1" + Environment.NewLine, Output);
	}

	[Fact]
	public void Share()
	{
		StartGame();
		Play("tap ShareButton OnShareButton", "tap LanguageButton OnLanguageButton", "tap LanguageBoard(Clone) OnJapaneseButton", "tap ShareButton OnShareButton");
		// Only lines starting with the share prefix count. The two shares differ, with the switch
		// to Japanese between them, and both carry shareImage.
		string[] shares = Array.FindAll(Output.Split(Environment.NewLine), line => line.StartsWith("[Share] Hello Share Intent: "));
		Assert.Equal(2, shares.Length);
		Assert.NotEqual(shares[0], shares[1]);
		Assert.All(shares, share => Assert.EndsWith("(image: shareImage)", share));
	}

	[Fact]
	public void BannersAndStoreLinks()
	{
		StartGame();
		// Both banners are up on the title before any tap.
		Assert.Contains("[AdMob] banner test-banner shown at Bottom", Output);
		Assert.Contains("[Adfurikun] banner shown", Output);

		// The two banner buttons print a developer page link and another app's store page link.
		Play("tap BrarodexBannerButton OnBrarodexBannerButton", "tap MyAdsBannerButton OnMyAdsBannerButton");
		Assert.Contains("[URL] https://play.google.com/store/apps/dev?id=1234567890123456789", Output);
		Assert.Contains("[URL] https://play.google.com/store/apps/details?id=com.example.escapegame.room2", Output);
	}

	[Fact]
	public void ProgressSurvivesARestart()
	{
		StartGame();
		// Picks up an item, turns the light off and chooses German, then restarts; each of these
		// must come back from PlayerPrefs on load.
		Play(NewGame, "tap Screen200(Clone)/Button210 OnBackButton", "tap Screen210(Clone) OnButton211", "tap ZoomItemBoard(Clone) OnCloseButton",
			"tap SwitchButton OnSwitchButton", "tap MenuObj/MenuButton OnMenuButton", "tap MenuBoard(Clone) OnLanguageButton",
			"tap LanguageBoard(Clone) OnGermanButton");

		PlayerLoop.Reset();
		StartGame();
		Play("tap LoadGameButton OnLoadGameButton");
		Assert.Equal("PicPartsSprite", ImageOf("GamePlay/ItemObj/ItemImage1").sprite.name);
		Assert.Equal(Const.ItemInfo.GET_ITEM, ApplicationController.itemInfo[Const.Item.PIC_PARTS]);
		Assert.Equal(Const.Light.LIGHT_OFF, ApplicationController.lightOn);
		Assert.Equal(AvailableLanguage.German, LocalizationData.Entity.CurrentLanguage);
	}
}
