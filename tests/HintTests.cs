/*
 * Plays the example scene up to the hint board and checks which hint and page it opens, and when a
 * hintInfo entry is saved.
 */
using UnityEngine;
using Xunit;

public class HintTests : GameTest
{
	const string WatchHint = "tap WatchAdsBoard(Clone) OnWatchButton";

	[Fact]
	public void AHintOpensOnThePageOfTheCurrentScreen()
	{
		StartGame();
		Play("tap StartButton OnStartButton", "tap GameController GetItem 1", "tap ZoomItemBoard(Clone) OnCloseButton",
			"tap Screen300(Clone)/Button310 OnBackButton", "tap MenuObj/HintButton OnHintButton", WatchHint);
		// The page follows the screen the player is on: from Screen310, Hint2 opens on Page2
		// rather than Page1.
		Assert.True(Shown("Hint2(Clone)/Page2"));
		Assert.False(Shown("Hint2(Clone)/Page1"));

		ApplicationController.itemInfo[Const.Item.TILE_PLUS] = Const.ItemInfo.GET_ITEM;
		Play("tap HintBoard(Clone) OnCloseButton", "tap Screen400(Clone)/Button440 OnBackButton", "tap MenuObj/HintButton OnHintButton", WatchHint);
		Assert.True(Shown("Hint3(Clone)/Page3"));
		// After these taps, the saved HintInfo string holds '1' at HIKIDASHI1's index.
		Assert.Equal('1', PlayerPrefs.GetString(Const.PlayerPrefsKey.HintInfo)[Const.Hint.HIKIDASHI1]);
	}

	[Fact]
	public void Hint23LightsTheSmallShelfDrawerOnItsLastPage()
	{
		StartGame();
		Play("tap StartButton OnStartButton");
		foreach (int item in new[] { Const.Item.PIC_PARTS, Const.Item.TILE_PLUS, Const.Item.TILE_BATSU, Const.Item.TILE_MARU, Const.Item.KEY1, Const.Item.BINGO_CARD, Const.Item.GLASS_BALL1, Const.Item.GLASS_BALL2 })
		{
			ApplicationController.itemInfo[item] = Const.ItemInfo.DELETE_ITEM;
		}
		ApplicationController.hintInfo[Const.Hint.DOBUTU] = Const.HintInfo.ON;
		// Two page turns are not enough: KODANA_HIKIDASHI is set once Page4, reached by the third
		// turn, is shown.
		Play("tap MenuObj/HintButton OnHintButton", WatchHint, "tap Hint23(Clone) OnRightButton", "tap Hint23(Clone) OnRightButton");
		Assert.Equal(Const.HintInfo.OFF, ApplicationController.hintInfo[Const.Hint.KODANA_HIKIDASHI]);

		Play("tap Hint23(Clone) OnRightButton");
		Assert.True(Shown("Hint23(Clone)/Page4"));
		Assert.Equal('1', PlayerPrefs.GetString(Const.PlayerPrefsKey.HintInfo)[Const.Hint.KODANA_HIKIDASHI]);
	}
}
