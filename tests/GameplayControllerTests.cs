/*
 * Fills the static progress arrays by hand and sends each save message to a GameplayController. It
 * then checks that every array is stored in PlayerPrefs as one digit per entry, in index order.
 */
using UnityEngine;
using Xunit;

public class GameplayControllerTests : GameTest
{
	[Fact]
	public void ProgressIsSavedOneDigitAnEntry()
	{
		GameplayController game = Make<GameplayController>("GameController");
		ApplicationController.eventInfo = new int[20];
		ApplicationController.eventInfo[1] = Const.EventInfo.ON;
		ApplicationController.hintInfo = new int[20];
		ApplicationController.hintInfo[19] = Const.HintInfo.ON;
		ApplicationController.itemInfo = new int[20];
		ApplicationController.itemInfo[0] = Const.ItemInfo.DELETE_ITEM;
		ApplicationController.dobutuTBL = new[] { 1, 2, 3 };
		ApplicationController.glassTBL = new int[27];
		ApplicationController.glassTBL[26] = 4;

		foreach (string save in new[] { "SaveEventInfo", "SaveHintInfo", "SaveItemInfo", "SaveDobutuTBL", "SaveGlassTBL" })
		{
			game.gameObject.SendMessage(save);
		}

		// Worked strings: ON at eventInfo[1] becomes a second digit '1', DELETE_ITEM at
		// itemInfo[0] becomes a leading '9', and a 4 in the last of 27 glassTBL entries ends a
		// 27-character string.
		Assert.Equal("01000000000000000000", PlayerPrefs.GetString(Const.PlayerPrefsKey.EventInfo));
		Assert.Equal("00000000000000000001", PlayerPrefs.GetString(Const.PlayerPrefsKey.HintInfo));
		Assert.Equal("90000000000000000000", PlayerPrefs.GetString(Const.PlayerPrefsKey.ItemInfo));
		Assert.Equal("123", PlayerPrefs.GetString(Const.PlayerPrefsKey.DobutuTBL));
		Assert.Equal("000000000000000000000000004", PlayerPrefs.GetString(Const.PlayerPrefsKey.GlassTBL));
	}
}
