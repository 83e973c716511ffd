/*
 * Receives game messages sent through SendMessage and keeps the room view and saved progress in
 * step. The current wall lives in ApplicationController.panelWallNo (1–4). DispScene turns that
 * wall and the light flag into a horizontal offset of m_PanelWallsObj. Each item change first
 * writes ApplicationController.itemInfo, then saves it to PlayerPrefs, and then forwards the same
 * message to m_ItemObj so the item bar redraws.
 */
using UnityEngine;

public class GameplayController : MonoBehaviour 
{
	public GameObject m_PanelWallsObj;
	public GameObject m_ItemObj;
	public AudioSource m_AudioSource;
	private int wallNo;

	/// <summary>
	/// Inclusive range of ApplicationController.panelWallNo; the left and right buttons wrap around
	/// inside it.
	/// </summary>
	private const int WALL_START = 1;
	private const int WALL_END = 4;

	/// <summary>
	/// Order matters here. All eight wall objects reset first, then the view is placed. Any item
	/// left selected or zoomed goes back to plain GET_ITEM so a resumed game starts with nothing
	/// selected. That result is saved and the item frame cleared before music starts.
	/// </summary>
	void GameStart()
	{
		GameObject gWall1 = GameObject.FindWithTag ("PanelWall1");
		gWall1.SendMessage ("GameStartInitProc");
		GameObject gWall2 = GameObject.FindWithTag ("PanelWall2");
		gWall2.SendMessage ("GameStartInitProc");
		GameObject gWall3 = GameObject.FindWithTag ("PanelWall3");
		gWall3.SendMessage ("GameStartInitProc");
		GameObject gWall4 = GameObject.FindWithTag ("PanelWall4");
		gWall4.SendMessage ("GameStartInitProc");
		GameObject gWall5 = GameObject.FindWithTag ("PanelWall5");
		gWall5.SendMessage ("GameStartInitProc");
		GameObject gWall6 = GameObject.FindWithTag ("PanelWall6");
		gWall6.SendMessage ("GameStartInitProc");
		GameObject gWall7 = GameObject.FindWithTag ("PanelWall7");
		gWall7.SendMessage ("GameStartInitProc");
		GameObject gWall8 = GameObject.FindWithTag ("PanelWall8");
		gWall8.SendMessage ("GameStartInitProc");

		DispScene ();

		for (int i = 0; i < ApplicationController.itemInfo.Length; i++) 
		{
			if (ApplicationController.itemInfo[i] == Const.ItemInfo.SELECT_ITEM 
			    || ApplicationController.itemInfo[i] == Const.ItemInfo.ZOOM_ITEM) 
			{
				ApplicationController.itemInfo[i] = Const.ItemInfo.GET_ITEM;
			}
		}
		SaveItemInfo ();

		ClearItemFrame ();

		PlayMusic ();
	}

	/// <summary>
	/// Checking isPlaying keeps a repeated GameStart from restarting the track from the beginning.
	/// </summary>
	void PlayMusic()
	{
		if( !m_AudioSource.isPlaying )
		{
			m_AudioSource.Play ();
		}
	}
		
	void StopMusic()
	{
		if( m_AudioSource.isPlaying )
		{
			m_AudioSource.Stop ();
		}
	}

	void LeftButtonProc ()
	{
		// Wraps backwards: wall 1 goes to 0, which is below WALL_START, so it becomes 4.
		ApplicationController.panelWallNo--;
		if (ApplicationController.panelWallNo < WALL_START) 
		{
			ApplicationController.panelWallNo = WALL_END;
		}
		DispScene ();
	}

	void RightButtonProc ()
	{
		// Wraps forwards: wall 4 goes to 5, which is above WALL_END, so it becomes 1.
		ApplicationController.panelWallNo++;
		if (ApplicationController.panelWallNo > WALL_END) 
		{
			ApplicationController.panelWallNo = WALL_START;
		}
		DispScene ();
	}

	void SwitchButtonProc ()
	{
		GameObject audioMixerControllerObj = GameObject.FindWithTag ("AudioMixerController");
		audioMixerControllerObj.SendMessage ("PlayLightSwitchSound");

		// DispScene runs before the walls are messaged, so they react with the new light state
		// already shown. The int passed to each wall names its screen. The new state is then
		// written to PlayerPrefs so it survives a restart.
		if (ApplicationController.lightOn == Const.Light.LIGHT_ON) 
		{
			ApplicationController.lightOn = Const.Light.LIGHT_OFF;
			DispScene ();

			GameObject gWall7 = GameObject.FindWithTag ("PanelWall7");
			gWall7.SendMessage ("OnScreenButton", 710);
			GameObject gWall5 = GameObject.FindWithTag ("PanelWall5");
			gWall5.SendMessage ("OnScreenButton", 500);
			GameObject gWall6 = GameObject.FindWithTag ("PanelWall6");
			gWall6.SendMessage ("OnScreenButton", 800);
		} 
		else 
		{
			ApplicationController.lightOn = Const.Light.LIGHT_ON;
			DispScene ();

			GameObject gWall3 = GameObject.FindWithTag ("PanelWall3");
			gWall3.SendMessage ("OnScreenButton", 360);
		}
		PlayerPrefs.SetInt (Const.PlayerPrefsKey.LightOn, ApplicationController.lightOn);
		PlayerPrefs.Save ();
	}

	void GetItem(int _itemNo)
	{
		GameObject audioMixerControllerObj = GameObject.FindWithTag ("AudioMixerController");
		audioMixerControllerObj.SendMessage ("PlayGetItemSound");

		ApplicationController.itemInfo [_itemNo] = Const.ItemInfo.GET_ITEM;
		SaveItemInfo ();
		m_ItemObj.SendMessage ("GetItem", _itemNo);
	}

	/// <summary>
	/// Same state change as GetItem but without the pickup sound.
	/// </summary>
	void GetAgainItem(int _itemNo)
	{
		ApplicationController.itemInfo [_itemNo] = Const.ItemInfo.GET_ITEM;
		SaveItemInfo ();
		m_ItemObj.SendMessage ("GetAgainItem", _itemNo);
	}

	void ChangeItemImage(int _TBLNo)
	{
		m_ItemObj.SendMessage ("SetItemField", _TBLNo);
	}

	void ClearItemFrame()
	{
		m_ItemObj.SendMessage ("ClearFrameImage");
	}

	/// <summary>
	/// A used item goes back to GET_ITEM, not DELETE_ITEM, so it stays in the item bar.
	/// </summary>
	void UseItem(int _itemNo)
	{
		ApplicationController.itemInfo [_itemNo] = Const.ItemInfo.GET_ITEM;
		SaveItemInfo ();
		m_ItemObj.SendMessage ("UseItem", _itemNo);
	}

	void PutItem(int _itemNo)
	{
		ApplicationController.itemInfo [_itemNo] = Const.ItemInfo.PUT_ITEM;
		SaveItemInfo ();
		m_ItemObj.SendMessage ("PutItem", _itemNo);
	}

	void DeleteItem(int _itemNo)
	{
		ApplicationController.itemInfo [_itemNo] = Const.ItemInfo.DELETE_ITEM;
		SaveItemInfo ();
		m_ItemObj.SendMessage ("DeleteItem", _itemNo);
	}

	void ChangeItemImageForBingoCard(int _itemNo)
	{
		m_ItemObj.SendMessage ("ChangeItemImageForBingoCard", _itemNo);
	}

	/// <summary>
	/// These save methods join every entry's digits with no separator, so {0,1,1} becomes "011".
	/// Reading the string back relies on one character per entry. Each method reads index 0
	/// directly, so the array must not be empty.
	/// </summary>
	void SaveEventInfo()
	{
		string strEventInfo = ApplicationController.eventInfo [0].ToString ();
		for( int i = 1; i < ApplicationController.eventInfo.Length; i++ )
		{
			strEventInfo += ApplicationController.eventInfo [i].ToString ();
		}
		PlayerPrefs.SetString (Const.PlayerPrefsKey.EventInfo, strEventInfo);
		PlayerPrefs.Save ();
	}

	void SaveHintInfo()
	{
		string strHintInfo = ApplicationController.hintInfo[0].ToString ();
		for( int i = 1; i < ApplicationController.hintInfo.Length; i++ )
		{
			strHintInfo += ApplicationController.hintInfo [i].ToString ();
		}
		PlayerPrefs.SetString (Const.PlayerPrefsKey.HintInfo, strHintInfo);
		PlayerPrefs.Save ();
	}

	void SaveItemInfo()
	{
		string strItemInfo = ApplicationController.itemInfo [0].ToString ();
		for( int i = 1; i < ApplicationController.itemInfo.Length; i++ )
		{
			strItemInfo += ApplicationController.itemInfo [i].ToString ();
		}
		PlayerPrefs.SetString (Const.PlayerPrefsKey.ItemInfo, strItemInfo);
		PlayerPrefs.Save ();
	}

	void SaveDobutuTBL()
	{
		string strDobutuTBL = ApplicationController.dobutuTBL [0].ToString ();
		for( int i = 1; i < ApplicationController.dobutuTBL.Length; i++ )
		{
			strDobutuTBL += ApplicationController.dobutuTBL [i].ToString ();
		}
		PlayerPrefs.SetString (Const.PlayerPrefsKey.DobutuTBL, strDobutuTBL);
		PlayerPrefs.Save ();
	}

	void SaveGlassTBL()
	{
		string strGlassTBL = ApplicationController.glassTBL [0].ToString ();
		for( int i = 1; i < ApplicationController.glassTBL.Length; i++ )
		{
			strGlassTBL += ApplicationController.glassTBL [i].ToString ();
		}
		PlayerPrefs.SetString (Const.PlayerPrefsKey.GlassTBL, strGlassTBL);
		PlayerPrefs.Save ();
	}

	/// <summary>
	/// Walls sit 1000 units apart: the lit walls at 0 to -3000 and the dark walls at -4000 to
	/// -7000. For example, wall 3 with the light off gives -6000. A panelWallNo outside 1–4 leaves
	/// the position unchanged.
	/// </summary>
	void DispScene()
	{
		if (ApplicationController.lightOn == Const.Light.LIGHT_ON) 
		{
			DispSceneLightOn ();
		} 
		else 
		{
			DispSceneLightOff ();
		}
	}

	void DispSceneLightOn()
	{
		switch (ApplicationController.panelWallNo)
		{
		case 1:
			m_PanelWallsObj.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 2:
			m_PanelWallsObj.transform.localPosition = new Vector3 (-1000.0f, 0.0f, 0.0f);
			break;
		case 3:
			m_PanelWallsObj.transform.localPosition = new Vector3 (-2000.0f, 0.0f, 0.0f);
			break;
		case 4:
			m_PanelWallsObj.transform.localPosition = new Vector3 (-3000.0f, 0.0f, 0.0f);
			break;
		default:
			break;
		}
	}

	void DispSceneLightOff()
	{
		switch (ApplicationController.panelWallNo)
		{
		case 1:
			m_PanelWallsObj.transform.localPosition = new Vector3 (-4000.0f, 0.00f, 0.0f);
			break;
		case 2:
			m_PanelWallsObj.transform.localPosition = new Vector3 (-5000.0f, 0.00f, 0.0f);
			break;
		case 3:
			m_PanelWallsObj.transform.localPosition = new Vector3 (-6000.0f, 0.00f, 0.0f);
			break;
		case 4:
			m_PanelWallsObj.transform.localPosition = new Vector3 (-7000.0f, 0.00f, 0.0f);
			break;
		default:
			break;
		}
	}
}
