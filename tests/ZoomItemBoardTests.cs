/*
 * Plays the bingo card's zoom view: picking it up shows it rotatable, tapping flips it to its
 * back, and tapping with the coin selected swaps it for the scratched card while keeping the coin.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ZoomItemBoardTests : GameTest
{
	/// <summary>
	/// Sprite name of an inventory slot image; ItemImage2 shows the entry at itemTBL[1], as the
	/// asserts on the scratched card show.
	/// </summary>
	static string SlotSprite(int slot) => GameObject.Find("ItemObj").transform.FindChild("ItemImage" + slot).GetComponent<Image>().sprite.name;

	[Fact]
	public void TheBingoCardFlipsAndTheSelectedCoinScratchesItInItsSlot()
	{
		StartGame();
		Play("tap StartButton OnStartButton", "tap GameController GetItem 11", "tap ZoomItemBoard(Clone) OnCloseButton", "tap GameController GetItem 0");
		Assert.True(Shown("BingoCard(Clone)") && Shown("ZoomItemBoard(Clone)/RotateImage"));
		Assert.False(Shown("ZoomItemBoard(Clone)/ItemImage"));

		Play("tap ZoomItemBoard(Clone) OnItemButton");
		Assert.Equal(Const.BingoCard.URA, ApplicationController.bingocardMuki);
		Assert.Equal("BingoCardUraSprite", SlotSprite(2));
		Assert.Equal(360f, GameObject.Find("BingoCard(Clone)").transform.localRotation.eulerAngles.y);
		Assert.Equal('1', PlayerPrefs.GetString(Const.PlayerPrefsKey.HintInfo)[Const.Hint.SHIKAKE1]);

		// The coin in slot 1 is selected between two taps; the scratch leaves the coin held and
		// deletes the card.
		Play("tap ZoomItemBoard(Clone) OnItemButton", "tap ItemObj OnItemButton1", "tap ZoomItemBoard(Clone) OnItemButton");
		Assert.Contains("[Sound] ScratchSound", Output);
		Assert.Equal(Const.ItemInfo.GET_ITEM, ApplicationController.itemInfo[Const.Item.COIN]);
		Assert.Equal(Const.ItemInfo.DELETE_ITEM, ApplicationController.itemInfo[Const.Item.BINGO_CARD]);
		Assert.Equal(Const.Item.SCRATCH_BINGO, ApplicationController.itemTBL[1]);
		Assert.Equal("ScratchBingoSprite", SlotSprite(2));
		Assert.True(Shown("BingoCardKezuri(Clone)"));
		Assert.False(Shown("BingoCard(Clone)"));
		Assert.Equal('1', PlayerPrefs.GetString(Const.PlayerPrefsKey.EventInfo)[Const.Event.SCRATCH]);
		Assert.Equal('1', PlayerPrefs.GetString(Const.PlayerPrefsKey.HintInfo)[Const.Hint.SHIKAKE2]);

		// After closing, the scratched card is held as an item and its zoom model is gone.
		Play("tap ZoomItemBoard(Clone) OnCloseButton");
		Assert.Equal(Const.ItemInfo.GET_ITEM, ApplicationController.itemInfo[Const.Item.SCRATCH_BINGO]);
		Assert.False(Shown("BingoCardKezuri(Clone)"));
	}
}
