/*
 * Manages a six-slot item bar mirrored in the shared ApplicationController.itemTBL, where 99 marks
 * an empty slot and any other value is an item number. OnEnable draws the table, GetItemProc fills
 * the first empty slot, draws it and saves it to PlayerPrefs, and DeleteItem empties the first
 * slot holding an item. Slot taps go through ItemButtonProc: a first tap selects a held item and a
 * second tap on a selected item opens its zoom board, with state kept in
 * ApplicationController.itemInfo and changes reported to tagged objects through SendMessage.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemObj : MonoBehaviour
{
	public	Sprite	m_BingoCardSprite;
	public	Sprite	m_PicPartsSprite;
    public  Sprite  m_TileMaruSprite;
    public  Sprite  m_TileBatsuSprite;
    public  Sprite  m_TilePlusSprite;
	public	Sprite	m_GlassBallSprite;
	public	Sprite	m_Key1Sprite;
	public	Sprite	m_Key2Sprite;
	public	Sprite	m_LastKeySprite;
	public	Sprite	m_TelescopeSprite;
    public  Sprite  m_CoinSprite;
    public  Sprite  m_HasamiSprite;
    public  Sprite  m_ScratchBingoSprite;
    public  Sprite  m_BingoCardUraSprite;

    /// <summary>
    /// Index i of both arrays is the slot drawn for itemTBL[i]; the frames mark the selected slot.
    /// </summary>
    public Image[]	m_ItemImage = new Image[6];
	public Image[]	m_FrameImage = new Image[6];

	/// <summary>
	/// Orange tint for the selected slot's frame; noSelectColor restores plain white.
	/// </summary>
	Color32 selectColor = new Color32(255, 132, 0, 255);
	Color32 noSelectColor = new Color32(255, 255, 255, 255);

    void OnEnable()
    {
        // On a 3:4 screen the bar is moved down to y -350 and drawn at 1.2 scale.
        if(ApplicationController.onAspect34 == true)
        {
            gameObject.transform.localPosition = new Vector3(0f, -350f, 0f);
            gameObject.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
        }

        for (int i = 0; i < ApplicationController.itemTBL.Length; i++)
		{
			// Empty slots keep their Image but get alpha 0, so any old sprite stays assigned yet
			// invisible.
			if (ApplicationController.itemTBL[i] == 99)
			{
				m_ItemImage[i].color = new Color32(255, 255, 255, 0);
			}
			else
			{
				Sprite sprite = GetItemImage(ApplicationController.itemTBL[i]);
				m_ItemImage[i].color = new Color32(255, 255, 255, 255);
				m_ItemImage[i].sprite = sprite;
			}
		}
	}

	/// <summary>
	/// Stores the item, then asks the UIController to show the enlarged board for that item number.
	/// </summary>
	void GetItem(int _itemNo)
	{
		GetItemProc(_itemNo);

		//--- アイテムボードを表示 ---
		GameObject UIController = GameObject.FindWithTag("UIController");
		UIController.SendMessage("DispZoomItemBoard", _itemNo);
	}

	void GetItemProc(int _itemNo)
	{
		//--- 一番端のスロットを探す ---
		int	itemTblNo = 99;
		for (int i = 0; i < ApplicationController.itemTBL.Length; i++)
		{
			// Takes the lowest-index empty slot; with a table of {3, 99, 7, 99, 99, 99}, item 5
			// goes into slot 1.
			if (ApplicationController.itemTBL[i] == 99)
			{
				ApplicationController.itemTBL[i] = _itemNo;
				itemTblNo = i;
				break;
			}
		}
		// With every slot full the item is dropped after logging, and nothing is drawn or saved.
		if (itemTblNo == 99)
		{
			Debug.Log("*** ERROR -> ITEM OVER ***");
			return;
		}

		//--- アイテムをフィールドにセット ---
		SetItemField(itemTblNo);
	}

	void SetItemField(int _TBLNo)
	{
		//--- フィールドに表示 ---
		Sprite sprite = GetItemImage(ApplicationController.itemTBL[_TBLNo]);
		m_ItemImage[_TBLNo].color = new Color32(255, 255, 255, 255);
		m_ItemImage[_TBLNo].sprite = sprite;

		//--- Playerprefsに保存 ---
		SaveItemField(_TBLNo);
	}

	void SaveItemField(int _TBLNo)
	{
        string key;

        // Each slot has its own key; any index past 4, including out-of-range ones, falls to
        // Item6.
        switch (_TBLNo)
        {
            case 0:
                key = Const.PlayerPrefsKey.Item1;
                break;
            case 1:
                key = Const.PlayerPrefsKey.Item2;
                break;
            case 2:
                key = Const.PlayerPrefsKey.Item3;
                break;
            case 3:
                key = Const.PlayerPrefsKey.Item4;
                break;
            case 4:
                key = Const.PlayerPrefsKey.Item5;
                break;
            default:
                key = Const.PlayerPrefsKey.Item6;
                break;
        }

        PlayerPrefs.SetInt(key, ApplicationController.itemTBL[_TBLNo]);
		PlayerPrefs.Save();
	}

	/// <summary>
	/// Places the item like GetItem but shows no zoom board.
	/// </summary>
	void GetAgainItem(int _itemNo)
	{
		GetItemProc(_itemNo);
	}

	/// <summary>
	/// Only clears the selection frames; the item stays in its slot.
	/// </summary>
	void UseItem(int _itemNo)
	{
		ClearFrameImage();
	}

	void PutItem(int _itemNo)
	{
		DeleteItem(_itemNo);
	}

	/// <summary>
	/// Empties the first slot whose value equals the item number, saves 99 under its key and hides
	/// its image; a second copy of the same item in a later slot stays.
	/// </summary>
	void DeleteItem(int _itemNo)
	{
		ClearFrameImage();

		for (int i = 0; i < ApplicationController.itemTBL.Length; i++)
		{
			if (ApplicationController.itemTBL[i] == _itemNo)
			{
				ApplicationController.itemTBL[i] = 99;
				SaveItemField(i);
				m_ItemImage[i].color = new Color32(255, 255, 255, 0);
				break;
			}
		}
	}

	void ChangeItemImageForBingoCard(int _itemNo)
	{
		// If the item is not in the table, TBLNo stays 0 and slot 0's sprite is the one changed.
		int TBLNo = 0;
		for (int i = 0; i < ApplicationController.itemTBL.Length; i++)
		{
			if (ApplicationController.itemTBL[i] == _itemNo)
			{
				TBLNo = i;
				break;
			}
		}

        // The back-side check comes first, so while the card faces URA any item number passed gets
        // the back sprite; other items with the card not on URA keep their sprite.
        if (ApplicationController.bingocardMuki == Const.BingoCard.URA)
        {
            m_ItemImage[TBLNo].sprite = m_BingoCardUraSprite;
        }
        else if (_itemNo == Const.Item.BINGO_CARD)
        {
            m_ItemImage[TBLNo].sprite = m_BingoCardSprite;
        }
        else if (_itemNo == Const.Item.SCRATCH_BINGO)
        {
            m_ItemImage[TBLNo].sprite = m_ScratchBingoSprite;
        }
    }

    public void	OnItemButton1()
	{
		ItemButtonProc(0);
	}

	/// <summary>
	/// Buttons 1 to 6 call this with slot indexes 0 to 5.
	/// </summary>
	void ItemButtonProc(int _buttonNo)
	{
		//--- そのボタンに対応したアイテムがなければ何もせず帰る ---
		if (ApplicationController.itemTBL[_buttonNo] == 99)
		{
			return;
		}

        // The sound plays for any filled slot, even when the item's state matches neither branch
        // below.
        GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");

		// A held item becomes the only selected one: all frames are cleared, any other SELECT_ITEM
		// entry falls back to GET_ITEM, this slot's frame turns orange and the GameController
		// saves the states.
		if (ApplicationController.itemInfo[ApplicationController.itemTBL[_buttonNo]] == Const.ItemInfo.GET_ITEM)
		{
			//--- アイテムが選択された状態・・・フレームを表示 ---
			ClearFrameImage();
			for (int i = 0; i < ApplicationController.itemTBL.Length; i++)
			{
				if (ApplicationController.itemTBL[i] == 99)
				{
					continue;
				}
				if (ApplicationController.itemInfo[ApplicationController.itemTBL[i]] == Const.ItemInfo.SELECT_ITEM)
				{
					ApplicationController.itemInfo[ApplicationController.itemTBL[i]] = Const.ItemInfo.GET_ITEM;
				}
			}

			m_FrameImage[_buttonNo].color = selectColor;
			ApplicationController.itemInfo[ApplicationController.itemTBL[_buttonNo]] = Const.ItemInfo.SELECT_ITEM;
			GameObject GameController = GameObject.FindWithTag("GameController");
			GameController.SendMessage("SaveItemInfo");
		}
		else if (ApplicationController.itemInfo[ApplicationController.itemTBL[_buttonNo]] == Const.ItemInfo.SELECT_ITEM)
		{
			//--- アイテムが取得済みの状態・・・拡大ボードを表示 ---
			for (int i = 0; i < ApplicationController.itemTBL.Length; i++)
			{
				if (ApplicationController.itemTBL[i] == 99)
				{
					continue;
				}

				if (ApplicationController.itemInfo[ApplicationController.itemTBL[i]] == Const.ItemInfo.ZOOM_ITEM)
				{
					ApplicationController.itemInfo[ApplicationController.itemTBL[i]] = Const.ItemInfo.GET_ITEM;
					GameObject GameController = GameObject.FindWithTag("GameController");
					GameController.SendMessage("SaveItemInfo");
				}
			}

			// Any ZOOM_ITEM entries were reset to GET_ITEM just above, with one save per reset
			// entry, before the zoom board opens for this slot's item.
			GameObject UIController = GameObject.FindWithTag("UIController");
			UIController.SendMessage("DispZoomItemBoard", ApplicationController.itemTBL[_buttonNo]);
		}
	}

	void ClearFrameImage()
	{
		// Resets every frame, not only the selected one.
		for (int i = 0; i < m_FrameImage.Length; i++)
		{
			m_FrameImage[i].color = noSelectColor;
		}
	}

    public void OnItemButton2()
	{
		ItemButtonProc(1);
	}

    public void	OnItemButton3()
	{
		ItemButtonProc(2);
	}

    public void OnItemButton4()
	{
		ItemButtonProc(3);
	}
	
    public void OnItemButton5()
	{
		ItemButtonProc(4);
	}
	
    public void OnItemButton6()
	{
		ItemButtonProc(5);
	}

    /// <summary>
    /// Maps item numbers 0 to 13 to sprites; 5 and 6 share the glass ball sprite, and any other
    /// number, such as 99, yields null.
    /// </summary>
    Sprite GetItemImage(int _itemNo)
	{
		Sprite sprite = null;
		switch (_itemNo)
		{
			case 0:
				sprite = m_BingoCardSprite;
				break;
			case 1:
				sprite = m_PicPartsSprite;
				break;
			case 2:
				sprite = m_TileMaruSprite;
				break;
			case 3:
				sprite = m_TileBatsuSprite;
				break;
			case 4:
				sprite = m_TilePlusSprite;
				break;
			case 5:
			case 6:
				sprite = m_GlassBallSprite;
				break;
			case 7:
				sprite = m_Key1Sprite;
				break;
			case 8:
				sprite = m_Key2Sprite;
				break;
			case 9:
				sprite = m_LastKeySprite;
				break;
			case 10:
				sprite = m_TelescopeSprite;
				break;
            case 11:
                    sprite = m_CoinSprite;
                    break;
            case 12:
                    sprite = m_HasamiSprite;
                    break;
            case 13:
                    sprite = m_ScratchBingoSprite;
                    break;
        }
		return sprite;
	}
}
