/*
 * Forwards a press to the game controller's LeftButtonProc. Hiding disables only the child image
 * and leaves the GameObject active.
 */
using UnityEngine;
using UnityEngine.UI;

public class LeftButton : MonoBehaviour {
	private Image m_LeftImage;

	void Start () {
		m_LeftImage = gameObject.transform.FindChild ("Image").GetComponent<Image>();
	}
	
	public void OnLeftButton(){
		GameObject.FindWithTag("GameController").SendMessage("LeftButtonProc");
	}

	void HideButton(){
		m_LeftImage.enabled = false;
	}

	void UnHideButton(){
		m_LeftImage.enabled = true;
	}
}
