/*
 * Plays a tap sound, punches the button's scale, and after the tween asks the UI controller to
 * start game play.
 */
using UnityEngine;
using DG.Tweening;


public class LoadGameButton : MonoBehaviour {

	//変数
	private bool m_OnButton;

	public void OnLoadGameButton(){
		// m_OnButton blocks repeat taps until the tween completes.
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
			GameObject.FindWithTag("UIController").SendMessage("DispGamePlay");
			m_OnButton = false;
		});
	}
}
