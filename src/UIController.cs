using UnityEngine;

/// <summary>
/// Screen switcher: it shows the title, the room or the clear screen, and creates each board from
/// its prefab on the board canvas. Every handler is reached by SendMessage.
/// </summary>
public class UIController : MonoBehaviour
{
	public GameObject m_TitleObj;
	public GameObject m_GamePlayObj;
	public GameObject[] m_PlayControlObj;	// menu bar, item bar, left and right buttons
	public GameObject m_MenuObj;
	public GameObject m_GameClearObj;
	public RectTransform m_BoardCanvas;

	public GameObject m_NewGameKakuninBoardPrefab;
	public GameObject m_HowToPlayBoardPrefab;
	public GameObject m_LanguageBoardPrefab;
	public GameObject m_MenuBoardPrefab;
	public GameObject m_SoundBoardPrefab;
	public GameObject m_WatchAdsBoardPrefab;
	public GameObject m_HintBoardPrefab;
	public GameObject m_AnswerBoardPrefab;
	public GameObject m_ErrorMovieAdBoardPrefab;
	public GameObject m_ZoomItemBoardPrefab;

	void DispTitle()
	{
		m_TitleObj.SetActive(true);
		m_GamePlayObj.SetActive(false);
		m_GameClearObj.SetActive(false);
	}

	/// <summary>
	/// A new game and a continued one both come here; GameStart sets the room up from the loaded
	/// progress.
	/// </summary>
	void DispGamePlay()
	{
		m_TitleObj.SetActive(false);
		m_GameClearObj.SetActive(false);
		m_GamePlayObj.SetActive(true);
		SetPlayControl(true);
		GameObject.FindWithTag("GameController").SendMessage("GameStart");
	}

	//ドアが開いた：壁は残して操作ボタンを隠す
	void UnDispGamePlay()
	{
		SetPlayControl(false);
	}

	void SetPlayControl(bool _active)
	{
		for (int i = 0; i < m_PlayControlObj.Length; i++)
		{
			m_PlayControlObj[i].SetActive(_active);
		}
	}

	void DispGameClear()
	{
		m_GameClearObj.SetActive(true);
	}

	void DispMenuButton()
	{
		m_MenuObj.SetActive(true);
	}

	void UnDispMenuButton()
	{
		m_MenuObj.SetActive(false);
	}

	void DispNewGameKakuninBoard()
	{
		DispBoard(m_NewGameKakuninBoardPrefab);
	}

	void DispHowToPlayBoard()
	{
		DispBoard(m_HowToPlayBoardPrefab);
	}

	void DispLanguageBoard()
	{
		DispBoard(m_LanguageBoardPrefab);
	}

	void DispMenuBoard()
	{
		DispBoard(m_MenuBoardPrefab);
	}

	void DispSoundBoard()
	{
		DispBoard(m_SoundBoardPrefab);
	}

	void DispWatchAdsBoard()
	{
		DispBoard(m_WatchAdsBoardPrefab);
	}

	void DispWatchAdsAnswerBoard()
	{
		DispBoard(m_WatchAdsBoardPrefab).SendMessage("DispForAnswer");
	}

	void DispHintBoard()
	{
		DispBoard(m_HintBoardPrefab);
	}

	void DispAnswerBoard()
	{
		DispBoard(m_AnswerBoardPrefab);
	}

	void DispErrorAdsBoard()
	{
		DispBoard(m_ErrorMovieAdBoardPrefab);
	}

	/// <summary>
	/// The item stays ZOOM_ITEM until the board closes; GameStart also drops it back to GET_ITEM.
	/// </summary>
	void DispZoomItemBoard(int _itemNo)
	{
		ApplicationController.itemInfo[_itemNo] = Const.ItemInfo.ZOOM_ITEM;
		GameObject.FindWithTag("GameController").SendMessage("SaveItemInfo");

		DispBoard(m_ZoomItemBoardPrefab).SendMessage("DispItem", _itemNo);
	}

	GameObject DispBoard(GameObject _prefab)
	{
		GameObject boardObj = Instantiate(_prefab);
		boardObj.transform.SetParent(m_BoardCanvas, false);
		return boardObj;
	}
}
