/*
 * Shows one hint page at a time from m_PageObj and moves between pages with right and left
 * buttons. Each tap plays a button sound and punches the tapped button image for 0.2 seconds. The
 * page changes only when that punch completes, and m_OnButton ignores further taps until then.
 */
using UnityEngine;
using DG.Tweening;

public class Hint12 : MonoBehaviour {

	private int m_PageNo=0;
	/// <summary>
	/// Tap lock shared by both buttons. It is set before the tween starts and cleared in the
	/// tween's completion callback, so quick repeated taps cannot queue several page changes.
	/// </summary>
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
