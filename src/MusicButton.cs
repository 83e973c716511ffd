/*
 * Toggles sound by flipping ApplicationController.soundOn, muting or unmuting the mixer, and
 * swapping its own images. It then saves the setting to PlayerPrefs and refreshes the menu's sound
 * button so both buttons show the same state.
 */
using UnityEngine;
using DG.Tweening;


public class MusicButton : MonoBehaviour {

	//変数
	public GameObject m_OnImageObj;
	public GameObject m_OffImageObj;
	private bool m_OnButton;

	void OnEnable () {
		SetButtonImage();
	}
	
	//BUTTON IMAGE
	void SetButtonImage(){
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
		m_OnButton = true;

		// Any value other than SOUND_ON counts as off, so the toggle turns sound on.
		if(ApplicationController.soundOn == Const.Sound.SOUND_ON){
			ApplicationController.soundOn = Const.Sound.SOUND_OFF;
			GameObject.FindWithTag("AudioMixerController").SendMessage("MuteSoundVolume");
		}else{
			ApplicationController.soundOn = Const.Sound.SOUND_ON;
			GameObject.FindWithTag("AudioMixerController").SendMessage("UnmuteSoundVolume");
		}
		// Updates this button at once; the menu copy is refreshed after the save and needs an
		// active object tagged MenuMusicButton, since FindWithTag otherwise returns null and the
		// call throws.
		SetButtonImage();

		//SAVE SOUND
		PlayerPrefs.SetInt(Const.PlayerPrefsKey.SoundOn,ApplicationController.soundOn);
		PlayerPrefs.Save();

		//オプションボードのサウンドボタンの更新
		GameObject.FindWithTag("MenuMusicButton").SendMessage("SetButtonImage");

		m_OnButton = false;
	}
}
