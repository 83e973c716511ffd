/*
 * Opens a fixed external store page through Application.OpenURL when the banner is pressed.
 */
using UnityEngine;

public class MyAdsBannerButton : MonoBehaviour {
	public void OnMyAdsBannerButton(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.escapegame.room2");
	}
}
