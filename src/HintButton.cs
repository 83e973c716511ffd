/*
 * Plays the system tap sound, punches the hint image's scale, and once the tween ends asks the UI
 * controller to show the ads board.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;


public class HintButton : MonoBehaviour {

	//変数
	public GameObject m_HintImageObj;
	private bool m_OnButton;
	
	public void OnHintButton(){
		// m_OnButton drops taps until the 0.2 s punch completes, so each press sends one board
		// request.
		if(m_OnButton){
			return;
		}
		
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");
		m_OnButton = true;
		m_HintImageObj.transform.DOPunchScale(new Vector3(0.5f,0.5f,0.5f),
		                                      0.2f,
		                                      1,
		                                      0.0f
		                                      ).OnComplete( () => {
			GameObject.FindWithTag("UIController").SendMessage("DispWatchAdsBoard");
			m_OnButton = false;
		});
	}
}
