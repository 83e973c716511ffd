/*
 * Plays short tap sequences on the built example scene and checks behaviour shared by the boards.
 * It covers repeated taps in one frame counting once, closing the ad prompt skipping the video,
 * and Arabic showing image versions of texts. It also covers a 1536x2048 screen moving and
 * resizing layout objects, and a debug build returning to the title at once.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules the boards and buttons rest on: their tap locks, layouts and build kinds.
/// </summary>
public class BoardTests : GameTest
{
	const string NewGame = "tap StartButton OnStartButton";

	/// <summary>
	/// Local position in the parent's space, with the path taken from the scene root as Find takes
	/// it.
	/// </summary>
	static Vector3 Position(string path) => Find(path).transform.localPosition;

	[Fact]
	public void ASecondTapDuringAPunchIsIgnored()
	{
		// With saved progress, the start button opens NewGameKakuninBoard instead of starting, and
		// that board is the one counted below.
		PlayerPrefs.SetInt(Const.PlayerPrefsKey.SaveGameOn, Const.SaveGame.DATA_ARI);
		StartGame();
		// Both messages go out back to back with no frames between them, so the second arrives
		// while the first is still running. A single child under BoardCanvas shows the second tap
		// was dropped.
		GameObject.Find("StartButton").SendMessage("OnStartButton");
		GameObject.Find("StartButton").SendMessage("OnStartButton");
		Frames(1f);
		Assert.Single(Find("BoardCanvas").transform.Cast<Transform>());

		Play("tap NewGameKakuninBoard(Clone) OnCheckButton", "tap MenuObj/HintButton OnHintButton", "tap WatchAdsBoard(Clone) OnWatchButton");
		// The same rule applies to a hint's page button: two taps before any frame runs leave
		// Page2 showing, one page on.
		GameObject.Find("Hint1(Clone)").SendMessage("OnRightButton");
		GameObject.Find("Hint1(Clone)").SendMessage("OnRightButton");
		Frames(1f);
		Assert.True(Shown("Hint1(Clone)/Page2"));
	}

	[Fact]
	public void AClosedWatchAdsBoardPlaysNoVideo()
	{
		StartGame();
		Play(NewGame, "tap MenuObj/HintButton OnHintButton", "tap WatchAdsBoard(Clone) OnCloseButton");
		Assert.False(Shown("WatchAdsBoard(Clone)"));
		// No reward line is printed, so no video played.
		Assert.DoesNotContain("[Adfurikun] reward", Output);
	}

	[Fact]
	public void ArabicSwapsTheTextsForTheirImages()
	{
		PlayerPrefs.SetInt(Const.PlayerPrefsKey.Language, Const.Language.ARABIC);
		PlayerPrefs.SetInt(Const.PlayerPrefsKey.SaveGameOn, Const.SaveGame.DATA_ARI);
		// ADS_FAIL makes the video fail, so ErrorMovieAdBoard appears and its text can be checked
		// as well.
		Environment.SetEnvironmentVariable("ADS_FAIL", "1");
		StartGame();
		Assert.True(Shown("StartButton/Label/ARText") && !Shown("StartButton/Label/Text"));

		Play(NewGame);
		Assert.True(Shown("NewGameKakuninBoard(Clone)/ARTextImage1") && !Shown("NewGameKakuninBoard(Clone)/Text1"));
		Play("tap NewGameKakuninBoard(Clone) OnCheckButton", "tap MenuObj/MenuButton OnMenuButton");
		Assert.True(Shown("MenuBoard(Clone)/HowToPlayARImage") && !Shown("MenuBoard(Clone)/HowToPlayText"));
		Play("tap MenuBoard(Clone) OnHowToPlayButton");
		Assert.True(Shown("HowToPlayBoard(Clone)/Page1/LocalizeAR") && !Shown("HowToPlayBoard(Clone)/Page1/Localize"));
		Play("tap HowToPlayBoard(Clone) OnCloseButton", "tap MenuObj/HintButton OnHintButton", "tap WatchAdsBoard(Clone) OnWatchButton");
		Assert.True(Shown("ErrorMovieAdBoard(Clone)/ARTextImage2") && !Shown("ErrorMovieAdBoard(Clone)/Text2"));
		// Button380 then Button381 is the route to GameClear, as JobTests.Screens also plays it.
		Play("tap ErrorMovieAdBoard(Clone) OnCloseButton", "tap Screen300(Clone)/Button380 OnBackButton", "tap Screen380(Clone)/Button381 OnBackButton");
		Assert.True(Shown("GameClear/ARText") && !Shown("GameClear/Text"));
	}

	[Fact]
	public void ATabletScreenGetsTheTabletLayouts()
	{
		// This screen size takes the tablet branch; the positions, scale and sizes below are the
		// layout values that branch is expected to set.
		Environment.SetEnvironmentVariable("UNITY_SCREEN", "1536x2048");
		StartGame();
		Play(NewGame, "tap MenuObj/MenuButton OnMenuButton");
		Assert.Equal(new Vector3(0f, -350f, 0f), Position("GamePlay/ItemObj"));
		Assert.Equal(new Vector3(1.2f, 1.2f, 1.2f), Find("GamePlay/ItemObj").transform.localScale);
		Assert.Equal(new Vector3(0f, 520f, 0f), Position("GamePlay/MenuObj"));
		Assert.False(Shown("MenuObj/BG"));
		Assert.Equal(new Vector3(340f, 0f, 0f), Position("GamePlay/MenuObj/HintButton"));
		Assert.Equal(new Vector3(0f, 110f, 0f), Position("GamePlay/PanelWallCanvas"));
		Assert.Equal(new Vector3(0f, 50f, 0f), Position("BoardCanvas/MenuBoard(Clone)/BG"));
		Assert.Equal(new Vector2(860f, 1060f), ((RectTransform)Find("BoardCanvas/MenuBoard(Clone)/BG").transform).sizeDelta);

		// GetItem 11 opens ZoomItemBoard, whose BG on this screen is expected to be shorter than
		// the menu board's.
		Play("tap MenuBoard(Clone) OnCloseButton", "tap GameController GetItem 11");
		Assert.Equal(new Vector2(860f, 850f), ((RectTransform)Find("BoardCanvas/ZoomItemBoard(Clone)/BG").transform).sizeDelta);
	}

	[Fact]
	public void ADebugBuildGoesBackToTheTitleWithoutAnInterstitial()
	{
		// In a debug build, OnGoTitleButton lands on the title with no wait. The release path in
		// JobTests.Menu plays an interstitial and needs 0.8 s of frames first.
		Environment.SetEnvironmentVariable("UNITY_DEBUG_BUILD", "1");
		StartGame();
		Play(NewGame, "tap MenuObj/MenuButton OnMenuButton", "tap MenuBoard(Clone) OnGoTitleButton");
		Assert.True(Shown("Title"));
		Assert.False(Shown("MenuBoard(Clone)"));

		Play(NewGame, "tap Screen300(Clone)/Button380 OnBackButton", "tap Screen380(Clone)/Button381 OnBackButton", "tap GameClear OnGoTitleButton");
		Assert.True(Shown("Title"));
		// The GameClear route prints no interstitial line either.
		Assert.DoesNotContain("interstitial", Output);
	}
}
