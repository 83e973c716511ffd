/*
 * Shows one of five hint pages with right, left and answer buttons. It opens on the last page when
 * hintScreenNo is 363 and on the first page otherwise. Right and left step m_PageNo by one. The
 * answer button sends DispWatchAdsAnswerBoard to the object tagged UIController. All buttons act
 * only after their punch tween completes, and they share the m_OnButton lock.
 */
using UnityEngine;
using DG.Tweening;

public class Hint21 : MonoBehaviour {

	private int m_PageNo=0;
	private bool m_OnButton=false;

	public GameObject[] m_PageObj = new GameObject[5];

	// Use this for initialization
	void Start () {
		
		for (int i = 0; i < m_PageObj.Length; i++) {
			m_PageObj[i].SetActive(false);
		}
		
		// A value of 363 opens on index 4, the last of the five pages.
		if (ApplicationController.hintScreenNo == 363){			// ヒント363から直接進入
			m_PageNo = 4;
		} else {
			m_PageNo = 0;
		}
		
		m_PageObj[m_PageNo].SetActive(true);
		
	}


	public void OnRightButton(){
		
		if (m_OnButton){return;}
		m_OnButton = true;
		// The sound is requested by message name before the tween starts, so it plays at the
		// moment of the tap rather than after the punch.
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
			
			GameObject.FindWithTag("UIController").SendMessage("DispWatchAdsAnswerBoard");	

			m_OnButton=false;
		});
	}
}
