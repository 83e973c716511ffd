/*
 * Shows one of three hint pages with right, left and answer buttons. It opens on index 2 when
 * hintScreenNo is 440 and on index 0 otherwise. When page 2 is shown, either by that direct entry
 * or by stepping right onto it, SaveHintInfo sets HIKIDASHI1 to ON and asks GameController to
 * save. Each button waits for its punch tween to complete before acting, and m_OnButton keeps taps
 * from overlapping.
 */
using UnityEngine;
using DG.Tweening;

public class Hint3 : MonoBehaviour {

	private int m_PageNo=0;
	private bool m_OnButton=false;

	public GameObject[] m_PageObj = new GameObject[3];

	// Use this for initialization
	void Start () {
		
		for (int i = 0; i < m_PageObj.Length; i++) {
			m_PageObj[i].SetActive(false);
		}
		
		if (ApplicationController.hintScreenNo == 440){			// ヒント440から直接進入
			m_PageNo = 2;
			// This entry never passes through the right button, which is the other place that
			// saves, so the save is triggered here.
			SaveHintInfo();
		} else {
			m_PageNo = 0;
		}
		
		m_PageObj[m_PageNo].SetActive(true);
		
	}


	public void OnRightButton(){
		
		if (m_OnButton){return;}
		m_OnButton = true;
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");	// SE
		m_PageObj[m_PageNo].transform.FindChild("RightButton/RightImageObj").transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.2f).OnComplete(()=>{

			m_PageObj[m_PageNo].SetActive(false); m_PageNo++; m_PageObj[m_PageNo].SetActive(true);
			
			m_OnButton=false;

			if (m_PageNo == 2){
				SaveHintInfo();	// ヒントの状態保存
			}
		});
	}

	/// <summary>
	/// Sets HIKIDASHI1 to ON and requests a save only while the flag is still OFF, so repeated
	/// calls do nothing.
	/// </summary>
	private void SaveHintInfo(){
		if (ApplicationController.hintInfo[Const.Hint.HIKIDASHI1] == Const.HintInfo.OFF){
			ApplicationController.hintInfo[Const.Hint.HIKIDASHI1] = Const.HintInfo.ON;
			GameObject.FindWithTag("GameController").SendMessage("SaveHintInfo");	// ヒントの状態保存
		}
	}

	
	public void OnAnserButton(){
		
		if (m_OnButton){return;}
		m_OnButton = true;
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");	// SE
		m_PageObj[m_PageNo].transform.FindChild("AnswerButton/AnswerImageObj").transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.2f).OnComplete(()=>{
			
			GameObject.FindWithTag("UIController").SendMessage("DispWatchAdsAnswerBoard");	

			m_OnButton=false;
		});
	}


	public void OnLeftButton(){
		
		if (m_OnButton){return;}
		m_OnButton = true;
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");	// SE
		m_PageObj[m_PageNo].transform.FindChild("LeftButton/LeftImageObj").transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.2f).OnComplete(()=>{
			
			m_PageObj[m_PageNo].SetActive(false); m_PageNo--; m_PageObj[m_PageNo].SetActive(true);
			
			m_OnButton=false;
		});
	}
	

}
