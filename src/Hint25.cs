/*
 * Shows one of two hint pages, starting on the first, and switches between them with right and
 * left buttons that act after a 0.2 second punch tween. m_OnButton blocks taps meanwhile. Stepping
 * right onto page 1 also sets the SHIKAKE4 hint to ON and asks GameController to save the hint
 * state.
 */
using UnityEngine;
using DG.Tweening;

public class Hint25 : MonoBehaviour {
	
	private int m_PageNo=0;
	private bool m_OnButton=false;
	
	public GameObject[] m_PageObj = new GameObject[2];
	
	// Use this for initialization
	void Start () {
		
		for (int i = 0; i < m_PageObj.Length; i++) {
			m_PageObj[i].SetActive(false);
		}
		
		m_PageNo = 0; m_PageObj[m_PageNo].SetActive(true);
		
	}
	
	
	public void OnRightButton(){
		
		if (m_OnButton){return;}
		m_OnButton = true;
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");	// SE
		m_PageObj[m_PageNo].transform.FindChild("RightButton/RightImageObj").transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.2f).OnComplete(()=>{
			
			m_PageObj[m_PageNo].SetActive(false); m_PageNo++; m_PageObj[m_PageNo].SetActive(true);

			m_OnButton=false;
			
			// The check runs after the page swap, so it uses the new index. The save happens only
			// on the first change from OFF to ON.
			if (m_PageNo == 1 && ApplicationController.hintInfo[Const.Hint.SHIKAKE4] == Const.HintInfo.OFF){
				ApplicationController.hintInfo[Const.Hint.SHIKAKE4] = Const.HintInfo.ON;
				GameObject.FindWithTag("GameController").SendMessage("SaveHintInfo");		// ヒントの状態保存
			}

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
