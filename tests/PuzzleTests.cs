/*
 * Plays scripted taps through the example's scene and checks four room puzzles: the curtain cut,
 * the picture parts, the bingo card pickup and the three-dial sofa box. Each test starts with
 * StartGame and NewGame, then reads results from screen textures, visibility, sound lines in
 * Output and the static ApplicationController tables. Some steps write those tables directly to
 * reach a state without playing through it.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The screen puzzles' rules, played on the example's scene.
/// </summary>
public class PuzzleTests : GameTest
{
	/// <summary>
	/// Tap step that begins a new game; every test passes it as the first step of its first Play.
	/// </summary>
	const string NewGame = "tap StartButton OnStartButton";

	/// <summary>
	/// Returns the screen's ScreenImage texture name, which asserts compare to view numbers like
	/// 160.
	/// </summary>
	static string Texture(string screen) => GameObject.Find(screen).transform.FindChild("ScreenImage").GetComponent<RawImage>().texture.name;

	/// <summary>
	/// Joins the three dial labels into one string, one label per digit, so 184 reads as dials 1, 8
	/// and 4.
	/// </summary>
	static string Dials()
	{
		Transform screen = GameObject.Find("Screen231(Clone)").transform;
		return screen.FindChild("Button1Text").GetComponent<Text>().text + screen.FindChild("Button2Text").GetComponent<Text>().text + screen.FindChild("Button3Text").GetComponent<Text>().text;
	}

	/// <summary>
	/// Sends the handler straight to the screen, looking it up anew on each press.
	/// </summary>
	static void Turn(string button, int times)
	{
		for (int i = 0; i < times; i++)
		{
			GameObject.Find("Screen231(Clone)").SendMessage(button);
		}
	}

	[Fact]
	public void TheCurtainIsCutInTheZoomWithTheSelectedScissorsOnly()
	{
		StartGame();
		Play(NewGame, "tap GameController GetItem 12", "tap ZoomItemBoard(Clone) OnCloseButton", "tap Screen100(Clone)/Button160 OnBackButton");
		Assert.Equal("160", Texture("Screen160(Clone)"));
		Assert.False(Shown("Screen160(Clone)/Button162"));

		Play("tap Screen160(Clone) OnButton161", "tap Screen160(Clone) OnButton162");
		Assert.Equal("161", Texture("Screen160(Clone)"));
		Assert.Equal(Const.EventInfo.OFF, ApplicationController.eventInfo[Const.Event.CURTAIN]);

		Play("tap Screen160(Clone) OnBackButton");
		Assert.Equal("160", Texture("Screen160(Clone)"));

		// Set directly instead of played for; together with selecting item slot 1 first, this lets
		// the tap on 162 do the cut.
		ApplicationController.eventInfo[Const.Event.PRESENT] = Const.EventInfo.ON;
		Play("tap Screen160(Clone) OnButton161", "tap ItemObj OnItemButton1", "tap Screen160(Clone) OnButton162");
		Assert.Contains("[Sound] CutScissorsSound", Output);
		Assert.Equal("162", Texture("Screen160(Clone)"));
		Assert.Equal(Const.HintInfo.ON, ApplicationController.hintInfo[Const.Hint.SHIKAKE3]);
		Assert.Equal(Const.ItemInfo.DELETE_ITEM, ApplicationController.itemInfo[Const.Item.HASAMI]);
		Assert.Equal(99, ApplicationController.itemTBL[0]);

		Play("tap Screen160(Clone) OnBackButton");
		Assert.True(Shown("Screen100(Clone)/CurtainImage"));
	}

	[Fact]
	public void ThePicturePartsShowOnTheCoinSlotTheFrameAndThePuzzle()
	{
		StartGame();
		Play(NewGame, "tap GameController GetItem 1", "tap ZoomItemBoard(Clone) OnCloseButton", "tap GameController PutItem 1",
			"tap Screen100(Clone)/Button150 OnBackButton", "tap Screen300(Clone)/Button310 OnBackButton", "tap Screen310(Clone)/BackButton OnBackButton");
		Assert.True(Shown("Screen150(Clone)/SorottenaiPartsAriImage"));
		Assert.True(Shown("Screen300(Clone)/MikanseiPartsAriImage"));
		Play("tap Screen150(Clone) OnButton153");
		Assert.Equal("153", Texture("Screen153(Clone)"));
		Assert.True(Shown("Screen153(Clone)/PartsImage"));

		// Both events are written directly; after the item is deleted, the screens rebuilt by the
		// navigation show the finished picture.
		ApplicationController.eventInfo[Const.Event.PUZZLE9] = Const.EventInfo.ON;
		ApplicationController.eventInfo[Const.Event.PRESENT] = Const.EventInfo.ON;
		Play("tap GameController DeleteItem 1", "tap Screen153(Clone)/BackButton OnBackButton", "tap Screen300(Clone)/Button310 OnBackButton", "tap Screen310(Clone)/BackButton OnBackButton");
		Assert.True(Shown("Screen150(Clone)/SorotteiruImage"));
		// Hint flags are saved as a string with one character per hint, indexed by the hint
		// constant, where '1' means lit.
		Assert.Equal('1', PlayerPrefs.GetString(Const.PlayerPrefsKey.HintInfo)[Const.Hint.KODANA_HIKIDASHI]);
		Assert.True(Shown("Screen300(Clone)/KanseiImage") && Shown("Screen300(Clone)/PresentBoxOpenImage"));
		Assert.False(Shown("Screen300(Clone)/MikanseiPartsAriImage"));
		Play("tap Screen150(Clone) OnButton153");
		Assert.Equal("155", Texture("Screen153(Clone)"));
		Assert.False(Shown("Screen153(Clone)/PartsImage"));
	}

	[Fact]
	public void TheBingoCardIsPickedUpOnceAndLightsTheSofaBoxHint()
	{
		StartGame();
		Play(NewGame, "tap Screen100(Clone)/Button140 OnBackButton", "tap Screen140(Clone) OnButton141", "tap ZoomItemBoard(Clone) OnCloseButton", "tap Screen140(Clone) OnButton141");
		// Splitting on the sound text gives one more piece than its occurrences, so 2 means the
		// second tap on 141 played no pickup sound.
		Assert.Equal(2, Output.Split("[Sound] GetItemSound").Length);
		Assert.Equal('1', PlayerPrefs.GetString(Const.PlayerPrefsKey.HintInfo)[Const.Hint.SOFA_YOKO_BOX]);

		Play("tap Screen140(Clone)/BackButton OnBackButton", "tap Screen100(Clone)/Button140 OnBackButton");
		Assert.False(Shown("Screen140(Clone)/Item"));
	}

	[Fact]
	public void TheSofaBoxKeepsItsDialsAndOpensOn184OnceTheHintIsLit()
	{
		StartGame();
		Play(NewGame, "tap Screen200(Clone)/Button230 OnBackButton", "tap Screen230(Clone) OnButton231", "tap Screen231(Clone) OnButton1",
			"tap Screen231(Clone) OnBackButton", "tap Screen230(Clone) OnButton231");
		// The single OnButton1 press before leaving must still show as 100 after reopening the
		// screen.
		Assert.Equal("100", Dials());

		Turn("OnButton2", 8);
		Turn("OnButton3", 4);
		// From 100, eight turns of dial 2 and four of dial 3 give 184, but with the hint unlit the
		// box stays shut.
		Assert.Equal("184", Dials());
		Assert.Equal(Const.EventInfo.OFF, ApplicationController.eventInfo[Const.Event.SOFA_YOKO_BOX]);

		ApplicationController.hintInfo[Const.Hint.SOFA_YOKO_BOX] = Const.HintInfo.ON;
		// Ten more turns wrap dial 3 back to 4, so the code reaches 184 again and now opens
		// because the hint is lit.
		Turn("OnButton3", 10);
		Assert.Equal(Const.EventInfo.ON, ApplicationController.eventInfo[Const.Event.SOFA_YOKO_BOX]);
		Assert.Equal("UnLockSprite", GameObject.Find("Screen231(Clone)").transform.FindChild("LockImage/LockImage").GetComponent<Image>().sprite.name);
		Assert.Contains("[Sound] UnlockKeySound", Output);
		Turn("OnButton1", 1);
		Assert.Equal("184", Dials());

		Play("tap Screen231(Clone) OnBackButton", "tap Screen240(Clone) OnButton241", "tap ZoomItemBoard(Clone) OnCloseButton",
			"tap Screen240(Clone)/BackButton OnBackButton", "tap Screen230(Clone) OnButton231");
		Assert.Equal(Const.ItemInfo.GET_ITEM, ApplicationController.itemInfo[Const.Item.GLASS_BALL1]);
		Assert.False(Shown("Screen240(Clone)/ItemImage"));
	}
}
