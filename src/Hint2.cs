/*
 * Shows one of three hint pages with right, left and answer buttons. It opens on the second page
 * when ApplicationController.hintScreenNo is 310 and on the first page otherwise. Page buttons
 * step m_PageNo by one. The answer button sends DispWatchAdsAnswerBoard to the object tagged
 * UIController. Each action waits for its 0.2 second punch tween, and m_OnButton keeps taps from
 * overlapping.
 */
using UnityEngine;
using DG.Tweening;

public class Hint2 : MonoBehaviour {

	private int m_PageNo=0;
	private bool m_OnButton=false;

	public GameObject[] m_PageObj = new GameObject[3];

	// Use this for initialization
	void Start () {
		
		for (int i = 0; i < m_PageObj.Length; i++) {
			m_PageObj[i].SetActive(false);
		}

		// A value of 310 opens on index 1 and skips the first page.
		if (ApplicationController.hintScreenNo == 310){		// ヒント310から直接進入
			m_PageNo = 1;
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
	

	public void OnAnserButton(){
		
		// This lock is shared with the page buttons, so an answer tap is ignored while a page
		// change is animating, and a page tap is ignored while the answer button is animating.
		if (m_OnButton){return;}
		m_OnButton = true;
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");	// SE
		m_PageObj[m_PageNo].transform.FindChild("AnswerButton/AnswerImageObj").transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.2f).OnComplete(()=>{
			
			GameObject.FindWithTag("UIController").SendMessage("DispWatchAdsAnswerBoard");	

			m_OnButton=false;
		});
	}
}
