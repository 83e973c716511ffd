/*
 * Plays the system tap sound and asks the UI controller to show the menu board.
 */
using UnityEngine;
using DG.Tweening;


public class MenuButton : MonoBehaviour {

	//変数
	private bool m_OnButton;

	public void OnMenuButton(){
		// The flag is set and cleared within the same call, so it only blocks re-entry during
		// DispMenuBoard.
		if(m_OnButton){
			return;
		}
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");
		m_OnButton = true;
		GameObject.FindWithTag("UIController").SendMessage("DispMenuBoard");
		m_OnButton = false;
	}
}
