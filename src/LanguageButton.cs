/*
 * Plays a tap sound and asks the UI controller to show the language board, with no guard against
 * repeated taps.
 */
using UnityEngine;
using DG.Tweening;


public class LanguageButton : MonoBehaviour {
	public void OnLanguageButton(){
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayTapSound");
		GameObject.FindWithTag("UIController").SendMessage("DispLanguageBoard");
	}
}
