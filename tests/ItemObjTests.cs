/*
 * Builds an item bar of six images and six frames, with a GameplayController pointing at it. It
 * then drives them with item messages and taps to check how slots fill, empty, get selected and
 * are saved.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ItemObjTests : GameTest
{
	readonly Sprite m_CoinSprite = new Sprite { name = "coin" };

	(ItemObj items, GameObject game) MakeItemBar(params int[] itemTBL)
	{
		ApplicationController.itemTBL = itemTBL;
		ApplicationController.itemInfo = new int[20];
		ItemObj items = Make<ItemObj>(setup: bar =>
		{
			bar.m_CoinSprite = m_CoinSprite;
			bar.m_ItemImage = Enumerable.Range(0, 6).Select(i => new GameObject("Item").AddComponent<Image>()).ToArray();
			bar.m_FrameImage = Enumerable.Range(0, 6).Select(i => new GameObject("Frame").AddComponent<Image>()).ToArray();
		});
		MakeAudioMixerController();
		// The controller gets the bar through m_ItemObj; the item messages below are sent to the
		// controller's object, not to the bar.
		GameplayController game = Make<GameplayController>("GameController", g => g.m_ItemObj = items.gameObject);
		return (items, game.gameObject);
	}

	[Fact]
	public void AnItemFillsTheFirstFreeSlotAndADeletedItemFreesItsSlot()
	{
		(ItemObj items, GameObject game) = MakeItemBar(5, 99, 7, 99, 99, 99);

		// Slot 1 is the first 99 in {5, 99, 7, ...}. It is saved under Item2, one past the slot
		// index, and its image turns opaque.
		game.SendMessage("GetAgainItem", Const.Item.COIN);
		Assert.Equal(Const.Item.COIN, ApplicationController.itemTBL[1]);
		Assert.Equal(Const.Item.COIN, PlayerPrefs.GetInt(Const.PlayerPrefsKey.Item2));
		Assert.Same(m_CoinSprite, items.m_ItemImage[1].sprite);
		Assert.Equal(255, items.m_ItemImage[1].color.a);

		// DeleteItem takes an item number, 5 here, not a slot. Slot 0 held that item, so slot 0
		// goes back to 99 and turns transparent.
		game.SendMessage("DeleteItem", 5);
		Assert.Equal(99, ApplicationController.itemTBL[0]);
		Assert.Equal(99, PlayerPrefs.GetInt(Const.PlayerPrefsKey.Item1));
		Assert.Equal(0, items.m_ItemImage[0].color.a);
		Assert.Equal(Const.ItemInfo.DELETE_ITEM, ApplicationController.itemInfo[5]);
	}

	[Fact]
	public void AFullBarDropsTheItem()
	{
		MakeItemBar(0, 1, 2, 3, 4, 5).game.SendMessage("GetAgainItem", Const.Item.COIN);

		Assert.DoesNotContain(Const.Item.COIN, ApplicationController.itemTBL);
		// This message lacks the "[Error]" tag, so GameTest.Dispose does not fail on it.
		Assert.Contains("*** ERROR -> ITEM OVER ***", Output);
	}

	[Fact]
	public void ATapSelectsOneItemAtATimeAndAnEmptySlotIsIgnored()
	{
		ItemObj items = MakeItemBar(Const.Item.KEY1, Const.Item.COIN, 99, 99, 99, 99).items;
		ApplicationController.itemInfo[Const.Item.KEY1] = Const.ItemInfo.GET_ITEM;
		ApplicationController.itemInfo[Const.Item.COIN] = Const.ItemInfo.SELECT_ITEM;

		// Selecting KEY1 drops COIN back to GET_ITEM, so one item is selected at a time.
		// SELECT_ITEM is saved as the digit '2'.
		items.OnItemButton1();
		Assert.Equal(Const.ItemInfo.SELECT_ITEM, ApplicationController.itemInfo[Const.Item.KEY1]);
		Assert.Equal(Const.ItemInfo.GET_ITEM, ApplicationController.itemInfo[Const.Item.COIN]);
		Assert.Equal(new Color32(255, 132, 0, 255), items.m_FrameImage[0].color);
		Assert.Equal(new Color32(255, 255, 255, 255), items.m_FrameImage[1].color);
		Assert.Equal('2', PlayerPrefs.GetString(Const.PlayerPrefsKey.ItemInfo)[Const.Item.KEY1]);

		string before = Output;
		// Slot 3 holds 99, and tapping it prints nothing at all.
		items.OnItemButton3();
		Assert.Equal(before, Output);
	}
}
