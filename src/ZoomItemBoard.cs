/*
 * Shows one item enlarged on a board: a texture for ordinary items, or an instantiated bingo card
 * model for the two card items. While the board is open it hides every MoveButton-tagged object
 * and the menu button. It works with other objects found by tag through SendMessage, and it reads
 * and writes shared static state on ApplicationController. DispItem picks what to show. Tapping
 * the card flips it, or, with OMOTE up and the coin selected, spends the coin and swaps in the
 * SCRATCH_BINGO card. Closing restores the buttons, returns the zoomed item to GET_ITEM and
 * destroys the board.
 */
using UnityEngine;
using UnityEngine.Audio;
using DG.Tweening;
using UnityEngine.UI;
using AutoLocalization;

public class ZoomItemBoard : MonoBehaviour {
    public GameObject m_CloseImageObj;
	public string m_BingoCardUra;

	public GameObject m_RotateImageObj;
	public GameObject m_ItemImageObj;
	public RawImage m_ItemImage;
	public GameObject m_BingocardPrefab;
	public GameObject m_BingocardKezuriPrefab;
	/// <summary>
	/// Texture names indexed by item number; DispItem loads the Resources path Item/ plus the name,
	/// so a name with no matching asset gives a null texture.
	/// </summary>
	public string[] m_ItemImageName = new string[20];
	public GameObject m_BGObj;

	/// <summary>
	/// Card instance made from one of the two prefabs; it is created without a parent, so OnDestroy
	/// destroys it separately from the board.
	/// </summary>
	GameObject m_BingocardObj;
	private int m_ItemNo;
    /// <summary>
    /// Set by the first close tap so that later taps are ignored while the close animation runs.
    /// </summary>
    bool m_OnButton = false;

    void Awake()
    {
        // パネルの調整
        if (ApplicationController.onAspect34)
        {
			// On 3:4 screens the background is raised by 105 and resized to 860 by 850.
			m_BGObj.transform.localPosition = new Vector3(0,105,0);
			m_BGObj.GetComponent<RectTransform>().sizeDelta = new Vector2(860,850);
        }
    }

    // Use this for initialization
    void Start () {
		GameObject[] moveButtonObjArray = GameObject.FindGameObjectsWithTag("MoveButton");
		for (int i = 0; i < moveButtonObjArray.Length; i++) {
			moveButtonObjArray [i].SendMessage ("HideButton");
		}
		GameObject.FindWithTag("UIController").SendMessage ("UnDispMenuButton");
		}

	void OnDestroy(){
		DeleteBingoCardObj ();
	}

	//--------------

	void DispItem(int _itemNo){
		m_ItemNo = _itemNo;

		if (m_ItemNo == Const.Item.BINGO_CARD) {
			// The card is placed 0.4 above the origin and starts facing the side stored in
			// bingocardMuki.
			m_BingocardObj = Instantiate (m_BingocardPrefab);
			m_BingocardObj.transform.localPosition = new Vector3 (0.0f, 0.4f, 0.0f);
			SetRotateBingoCard ();
		} else if (m_ItemNo == Const.Item.SCRATCH_BINGO) {
			DispBingocardKezuri ();
		} else {
			m_ItemImageObj.SetActive(true);
			Texture2D tex = Resources.Load("Item/"+m_ItemImageName[_itemNo]) as Texture2D;
			m_ItemImage.texture = tex;
		}
		DispRotateImage ();
	}

	void SetRotateBingoCard(){
		// OMOTE gives a 180 degree yaw and URA gives 0, matching the 180 and 360 targets that
		// ReverseBingoCard tweens to.
		if (ApplicationController.bingocardMuki == Const.BingoCard.OMOTE) {
			m_BingocardObj.transform.localRotation = Quaternion.Euler (0.0f,180.0f,0.0f);
		} else {
			m_BingocardObj.transform.localRotation = Quaternion.Euler (0.0f,0.0f,0.0f);
		}
	}

	void DispBingocardKezuri(){
		m_BingocardObj = Instantiate (m_BingocardKezuriPrefab);
		m_BingocardObj.transform.localPosition = new Vector3 (0.0f, 0.4f, 0.0f);
		SetRotateBingoCard ();
	}


	void DispRotateImage(){
		if (m_ItemNo == Const.Item.BINGO_CARD || m_ItemNo == Const.Item.SCRATCH_BINGO) {
			m_RotateImageObj.SetActive (true);
			m_ItemImageObj.SetActive (false);
		} else {
			m_RotateImageObj.SetActive (false);
		}
	}

	public void OnItemButton(){
		if (m_ItemNo == Const.Item.BINGO_CARD) {
			BingoCardProc ();
		} else if (m_ItemNo == Const.Item.SCRATCH_BINGO) {
			ReverseBingoCard();
		}
	}

	void BingoCardProc(){
        
		if (ApplicationController.bingocardMuki == Const.BingoCard.OMOTE) {
			// The card is scratched only with OMOTE showing and the coin selected; in any other
			// case it just flips.
			if (ApplicationController.itemInfo [Const.Item.COIN] == Const.ItemInfo.SELECT_ITEM) {
				GameObject.FindWithTag ("AudioMixerController").SendMessage ("PlayScratchSound");

				// With the KAGAMI event on, the coin is deleted rather than used.
				if (ApplicationController.eventInfo [Const.Event.KAGAMI] == Const.EventInfo.ON) {
                GameObject.FindWithTag("GameController").SendMessage ("DeleteItem",Const.Item.COIN);
				} else {
                GameObject.FindWithTag("GameController").SendMessage ("UseItem",Const.Item.COIN);
				}

				ApplicationController.itemInfo [Const.Item.BINGO_CARD] = Const.ItemInfo.DELETE_ITEM;
				ApplicationController.itemInfo [Const.Item.SCRATCH_BINGO] = Const.ItemInfo.ZOOM_ITEM;
                GameObject.FindWithTag("GameController").SendMessage ("SaveItemInfo");

				m_ItemNo = Const.Item.SCRATCH_BINGO;

				// Only the first inventory slot holding the plain card is switched, and that
				// slot's image is refreshed.
				for (int i = 0; i < ApplicationController.itemTBL.Length; i++) {
					if (ApplicationController.itemTBL [i] == Const.Item.BINGO_CARD) {
						ApplicationController.itemTBL [i] = Const.Item.SCRATCH_BINGO;
                        GameObject.FindWithTag ("GameController").SendMessage ("ChangeItemImage",i);
						break;
					}
				}
				// bingocardMuki is still OMOTE here, so the new card appears at 180 degrees like
				// the one it replaces.
				DeleteBingoCardObj ();
				DispBingocardKezuri ();
				ApplicationController.eventInfo [Const.Event.SCRATCH] = Const.EventInfo.ON;
                GameObject.FindWithTag ("GameController").SendMessage ("SaveEventInfo");

				//!!ヒント済み
				ApplicationController.hintInfo[Const.Hint.SHIKAKE2] = Const.HintInfo.ON;
                GameObject.FindWithTag ("GameController").SendMessage ("SaveHintInfo");
			} else {
				ReverseBingoCard();
			}
		} else {
			ReverseBingoCard();
		}

	}

	void DeleteBingoCardObj(){
		if (m_BingocardObj != null) {
			Destroy (m_BingocardObj);
		}
	}

	void ReverseBingoCard(){
		if (ApplicationController.bingocardMuki == Const.BingoCard.URA) {
			ApplicationController.bingocardMuki = Const.BingoCard.OMOTE;
            GameObject.FindWithTag ("GameController").SendMessage ("ChangeItemImageForBingoCard",m_ItemNo);
			m_BingocardObj.transform.DOLocalRotate (new Vector3 (0.0f, 180.0f, 0.0f), 0.8f);
		} else {
			ApplicationController.bingocardMuki = Const.BingoCard.URA;
            GameObject.FindWithTag ("GameController").SendMessage ("ChangeItemImageForBingoCard",m_ItemNo);
			m_BingocardObj.transform.DOLocalRotate (new Vector3 (0.0f, 360.0f, 0.0f), 0.8f);

			//!!ヒント済み
			if (ApplicationController.hintInfo[Const.Hint.SHIKAKE1] == Const.HintInfo.OFF) {
				ApplicationController.hintInfo[Const.Hint.SHIKAKE1] = Const.HintInfo.ON;
                GameObject.FindWithTag ("GameController").SendMessage ("SaveHintInfo");
			}
		}
	}


	//----------------


	public void OnCloseButton(){
		if (m_OnButton) {
			return;
		}
        GameObject.FindWithTag ("AudioMixerController").SendMessage ("PlaySystemButtonTapSound");

		m_OnButton = true;

		m_CloseImageObj.transform.DOPunchScale (new Vector3 (0.5f, 0.5f, 0.5f), 0.2f, 1, 0.0f).OnComplete (
			() => {
				GameObject[] moveButtonObjArray = GameObject.FindGameObjectsWithTag("MoveButton");
				for (int i = 0; i < moveButtonObjArray.Length; i++) {
					moveButtonObjArray [i].SendMessage ("UnHideButton");
				}
				
				// Only the first item in ZOOM_ITEM state is reset, and item info is saved only if
				// such an item is found.
				for (int i = 0; i < ApplicationController.itemInfo.Length; i++) {
					if (ApplicationController.itemInfo [i] == Const.ItemInfo.ZOOM_ITEM) {
						ApplicationController.itemInfo [i] = Const.ItemInfo.GET_ITEM;
                    GameObject.FindWithTag ("GameController").SendMessage ("SaveItemInfo");
                        break;
                    }
				}
                GameObject.FindWithTag ("GameController").SendMessage ("ClearItemFrame");
                GameObject.FindWithTag ("UIController").SendMessage ("DispMenuButton");

				// Destroying the board runs OnDestroy, which removes any card instance.
				Destroy (gameObject);
			}
		);
	}

}
