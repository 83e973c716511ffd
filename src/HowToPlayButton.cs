/*
 * Plays a tap sound, punches the button's scale for 0.2 s, then asks the UI controller to show the
 * how-to-play board.
 */
using UnityEngine;
using DG.Tweening;


public class HowToPlayButton : MonoBehaviour {

	//変数
	private bool m_OnButton;
	
	public void OnHowToPlayButton(){
		// Ignores taps until the tween's completion callback clears m_OnButton.
		if(m_OnButton){
			return;
		}

		m_OnButton = true;
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayTapSound");
		gameObject.transform.DOPunchScale(new Vector3(0.2f,0.2f,0.2f),
		                                0.2f,
		                                1,
		                                0.0f
		                                ).OnComplete( () => {
			GameObject.FindWithTag("UIController").SendMessage("DispHowToPlayBoard");
			m_OnButton = false;
		});
	}
}
