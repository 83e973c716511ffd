/*
 * Forwards a press to the game controller's RightButtonProc. Hiding disables only the child image
 * and leaves the GameObject active.
 */
using UnityEngine;
using UnityEngine.UI;

public class RightButton : MonoBehaviour {
	private Image m_RightImage;

	void Start () {
		m_RightImage = gameObject.transform.FindChild ("Image").GetComponent<Image>();
	}
	
	public void OnRightButton(){
		GameObject.FindWithTag("GameController").SendMessage("RightButtonProc");
	}
	
	void HideButton(){
		m_RightImage.enabled = false;
	}
	
	void UnHideButton(){
		m_RightImage.enabled = true;
	}
}
