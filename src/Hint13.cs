/*
 * Shows one hint page at a time, picks the opening page from ApplicationController.hintScreenNo,
 * and steps between pages with right and left buttons. Each tap plays a sound and punches the
 * button image. The page changes only when that tween completes, and m_OnButton drops taps in the
 * meantime.
 */
using UnityEngine;
using DG.Tweening;

public class Hint13 : MonoBehaviour {

	private int m_PageNo=0;
	private bool m_OnButton=false;

	public GameObject[] m_PageObj = new GameObject[2];

	// Use this for initialization
	void Start () {
		
		for (int i = 0; i < m_PageObj.Length; i++) {
			m_PageObj[i].SetActive(false);
		}
		
		// A hintScreenNo of 442 opens on the second page (index 1). Any other value opens on the
		// first page.
		if (ApplicationController.hintScreenNo == 442){			// ヒント442から直接進入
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
	
}
