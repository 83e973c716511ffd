/*
 * Shows one of four hint pages. It opens on the last page (index 3) when hintScreenNo is 471 and
 * on the first page otherwise. Right and left buttons step the page index by one. The answer
 * button sends DispWatchAdsAnswerBoard to the object tagged UIController. All three buttons play a
 * tap sound, punch their image under the current page and act only once the punch completes,
 * sharing the m_OnButton lock.
 */
using UnityEngine;
using DG.Tweening;

public class Hint15 : MonoBehaviour {

	private int m_PageNo=0;
	private bool m_OnButton=false;

	public GameObject[] m_PageObj = new GameObject[4];

	// Use this for initialization
	void Start () {
		
		for (int i = 0; i < m_PageObj.Length; i++) {
			m_PageObj[i].SetActive(false);
		}
		
		if (ApplicationController.hintScreenNo == 471){			// ヒント471から直接進入
			m_PageNo = 3;
		} else {
			m_PageNo = 0;
		}
		
		m_PageObj[m_PageNo].SetActive(true);
		
	}


	public void OnRightButton(){
		
		if (m_OnButton){return;}
		m_OnButton = true;
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");	// SE
		// The image is looked up under the current page, so each page that offers this button
		// needs its own RightButton/RightImageObj child.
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
