/*
 * Builds a HintBoard on its own and checks which hint number it picks from the item, hint and
 * event arrays, stepping from an empty game to a finished one.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class HintBoardTests : GameTest
{
	static int OpenHintBoard()
	{
		// The prefabs sit under an inactive holder so they stay inactive themselves; the clone the
		// board makes is then looked up under the board by name.
		var holder = new GameObject("Prefabs");
		holder.SetActive(false);
		HintBoard board = Make<HintBoard>(setup: b =>
		{
			b.m_BGObj = new GameObject("BG");
			b.m_HintPrefab = Enumerable.Range(0, 26).Select(i => new GameObject("Hint" + i)).ToArray();
			foreach (GameObject prefab in b.m_HintPrefab)
			{
				prefab.transform.SetParent(holder.transform, false);
			}
		});
		// One short frame lets the board start and set hintNo. The assert then finds the matching
		// Hint{hintNo}(Clone) under the board.
		Frames(0.02f);
		Assert.NotNull(board.transform.FindChild("Hint" + ApplicationController.hintNo + "(Clone)"));
		return ApplicationController.hintNo;
	}

	static void Got(params int[] items)
	{
		foreach (int item in items)
		{
			ApplicationController.itemInfo[item] = Const.ItemInfo.GET_ITEM;
		}
	}

	[Fact]
	public void TheHintFollowsTheFirstUnfinishedStepAndIsLogged()
	{
		ApplicationController.itemInfo = new int[20];
		ApplicationController.hintInfo = new int[20];
		ApplicationController.eventInfo = new int[20];
		Assert.Equal(1, OpenHintBoard());
		Assert.Contains("[Analytics] Hint HintNo=1", Output);

		Got(Const.Item.PIC_PARTS, Const.Item.TILE_PLUS, Const.Item.TILE_BATSU, Const.Item.TILE_MARU);
		Assert.Equal(22, OpenHintBoard());

		ApplicationController.hintInfo[Const.Hint.DOBUTU] = Const.HintInfo.ON;
		Got(Const.Item.KEY1, Const.Item.BINGO_CARD, Const.Item.GLASS_BALL1);
		Assert.Equal(8, OpenHintBoard());

		for (int i = 0; i < 20; i++)
		{
			ApplicationController.itemInfo[i] = Const.ItemInfo.DELETE_ITEM;
			ApplicationController.hintInfo[i] = Const.HintInfo.ON;
			ApplicationController.eventInfo[i] = Const.EventInfo.ON;
		}
		// With every entry done, the board picks 0, which is Hint0, the first of the 26 prefabs.
		Assert.Equal(0, OpenHintBoard());
	}
}
