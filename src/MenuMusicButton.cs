/*
 * A menu entry that shows an on or off image matching ApplicationController.soundOn and opens the
 * sound board when pressed.
 */
using UnityEngine;
using DG.Tweening;


public class MenuMusicButton : MonoBehaviour {

	//変数
	public GameObject m_OnImageObj;
	public GameObject m_OffImageObj;
	private bool m_OnButton;

	void OnEnable () {
		SetButtonImage();
	}
	
	//BUTTON IMAGE
	void SetButtonImage(){
		// Re-run in OnEnable to catch changes made while this object was inactive; MusicButton
		// sends SetButtonImage for changes made while it is active.
		if(ApplicationController.soundOn == Const.Sound.SOUND_ON){
			m_OnImageObj.SetActive(true);
			m_OffImageObj.SetActive(false);
		}else{
			m_OnImageObj.SetActive(false);
			m_OffImageObj.SetActive(true);
		}
	}

	public void OnMusicButton(){
		if(m_OnButton){
			return;
		}
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");
		m_OnButton = true;
		GameObject.FindWithTag("UIController").SendMessage("DispSoundBoard");
		m_OnButton = false;
	}
}
