/*
 * Confirmation board for starting a new game. Confirming deletes saved progress, stores the save
 * flag and opens gameplay, while closing only dismisses the board. Awake adjusts the background
 * for the 3:4 aspect flag and picks text objects or image versions by language. Both buttons share
 * m_OnButton, so after either press all further taps are ignored until the board destroys itself
 * when the punch animation ends.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class NewGameKakuninBoard : MonoBehaviour
{
	public GameObject		m_CheckButtonObj;
	public GameObject		m_CloseButtonObj;
	public GameObject		m_Text1Obj;
	public GameObject		m_Text2Obj;
	public GameObject		m_ARTextImage1Obj;
	public GameObject		m_ARTextImage2Obj;
	public GameObject		m_BGObj;
	bool					m_OnButton = false;
	
	void Awake()
	{
		// When ApplicationController.onAspect34 is set, the background is raised and resized to
		// 860 by 1060. Otherwise the prefab layout is kept.
		if(ApplicationController.onAspect34)
		{
			m_BGObj.transform.localPosition = new Vector3(0, 50, 0);
			m_BGObj.GetComponent<RectTransform>().sizeDelta = new Vector2(860, 1060);
		}
		
		// Exactly one pair is active: the image text for Arabic, and the regular text for every
		// other language.
		if(ApplicationController.language == Const.Language.ARABIC)
		{
			m_Text1Obj.SetActive (false);
			m_Text2Obj.SetActive (false);
			m_ARTextImage1Obj.SetActive (true);
			m_ARTextImage2Obj.SetActive (true);
		}
		else
		{
			m_Text1Obj.SetActive (true);
			m_Text2Obj.SetActive (true);
			m_ARTextImage1Obj.SetActive (false);
			m_ARTextImage2Obj.SetActive (false);
		}
	}
	
	//新しいゲームをするボタンを押した！
	public void OnCheckButton()
	{
		if(m_OnButton) { return; }
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayTapSound");
		
		m_OnButton = true;	//連続で押されないように
		// All the work runs in OnComplete, so it waits for the 0.2-second punch. The order
		// matters: data is deleted before the save flag is written, then gameplay is shown and the
		// board is destroyed.
		m_CheckButtonObj.transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.2f, 1, 0).OnComplete(() => 
		{
			GameObject.FindWithTag("ApplicationController").SendMessage("DeleteDataProc");

			//見たデータあり状態にする
			ApplicationController.saveGameOn = Const.SaveGame.DATA_ARI;
			// セーブ実行
			PlayerPrefs.SetInt(Const.PlayerPrefsKey.SaveGameOn, ApplicationController.saveGameOn);
			PlayerPrefs.Save();
			
			GameObject.FindWithTag("UIController").SendMessage("DispGamePlay");
			Destroy(this.gameObject);	// このオブジェクトを削除
		});
	}
	
	//このゲームをするボタンを押した！
	public void OnCloseButton()
	{
		if(m_OnButton) { return; }
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");
		
		m_OnButton = true;	//連続で押されないように
		m_CloseButtonObj.transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.2f, 1, 0).OnComplete(() => 
		{
			Destroy(this.gameObject);	// このオブジェクトを削除
		});
	}
}
