/*
 * Shows one of four hint pages, starting on the first, and steps between them with right and left
 * buttons. Each button acts only after its 0.2 second punch tween completes, and m_OnButton blocks
 * taps meanwhile. Reaching the page at index 3 with the right button also sets the
 * KODANA_HIKIDASHI hint to ON and asks GameController to save the hint state.
 */
using UnityEngine;
using DG.Tweening;

public class Hint23 : MonoBehaviour {

	private int m_PageNo=0;
	private bool m_OnButton=false;

	public GameObject[] m_PageObj = new GameObject[4];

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

			// The save is sent only when the flag changes from OFF to ON, so reaching page 3 again
			// does not save again.
			if (m_PageNo == 3 && ApplicationController.hintInfo[Const.Hint.KODANA_HIKIDASHI] == Const.HintInfo.OFF){
				ApplicationController.hintInfo[Const.Hint.KODANA_HIKIDASHI] = Const.HintInfo.ON;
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
