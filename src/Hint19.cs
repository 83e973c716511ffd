/*
 * Shows one of three hint pages and moves between them with right and left buttons. The answer
 * button sends DispWatchAdsAnswerBoard to the object tagged UIController. The opening page depends
 * on ApplicationController.hintScreenNo. Every button plays a tap sound and acts only after its
 * punch tween completes, and the shared m_OnButton lock drops any tap made while another is
 * animating.
 */
using UnityEngine;
using DG.Tweening;

public class Hint19 : MonoBehaviour {

	private int m_PageNo=0;
	private bool m_OnButton=false;

	public GameObject[] m_PageObj = new GameObject[3];

	// Use this for initialization
	void Start () {
		
		for (int i = 0; i < m_PageObj.Length; i++) {
			m_PageObj[i].SetActive(false);
		}
		
		// A hintScreenNo of 340 opens directly on the last page (index 2). Any other value opens
		// on index 0.
		if (ApplicationController.hintScreenNo == 340){			// ヒント340から直接進入
			m_PageNo = 2;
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
		
		if (m_OnButton){return;}
		m_OnButton = true;
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");	// SE
		m_PageObj[m_PageNo].transform.FindChild("AnswerButton/AnswerImageObj").transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.2f).OnComplete(()=>{
			
			// This runs only after the punch finishes and leaves m_PageNo unchanged, so the
			// current page stays visible behind whatever the message opens.
			GameObject.FindWithTag("UIController").SendMessage("DispWatchAdsAnswerBoard");	

			m_OnButton=false;
		});
	}
}
