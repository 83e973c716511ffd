/*
 * A back button that asks the object with tag m_PanelWallTag to show screen m_ScreenNo. On request
 * it also hides or shows its own background and icon images.
 */
using UnityEngine;
using UnityEngine.UI;

public class BackButton : MonoBehaviour {
	public string m_PanelWallTag;
	public int m_ScreenNo;
	private Image m_BackButtonBGImage;
	private Image m_BackImage;

	void Start () {
		m_BackButtonBGImage = gameObject.GetComponent<Image> ();
		m_BackImage = gameObject.transform.FindChild ("Image").GetComponent<Image>();
	}
	
	public void OnBackButton(){
		// Screen number 0 means the button sends nothing.
		if(m_ScreenNo != 0){
			GameObject.FindWithTag(m_PanelWallTag).SendMessage("OnScreenButton",m_ScreenNo);
		}
	}

	void HideButton(){
		m_BackButtonBGImage.enabled = false;
		m_BackImage.enabled = false;
	}

	void UnHideButton(){
		m_BackButtonBGImage.enabled = true;
		m_BackImage.enabled = true;
	}
}
