/*
 * Shows a memo on a board that hides the move buttons and the menu button while open, marks the
 * DOBUTU hint as seen and plays the memo sound. Closing takes a single tap, plays a punch
 * animation, then restores the buttons and destroys the board.
 */
using UnityEngine;
using DG.Tweening;

public class ZoomMemoBoard : MonoBehaviour {
	public GameObject m_CloseImageObj;
	public GameObject m_BGObj;

	bool m_OnButton = false;

    void Awake()
    {
        // パネルの調整
        if (ApplicationController.onAspect34)
        {
			m_BGObj.transform.localPosition = new Vector3(0,105,0);
			m_BGObj.GetComponent<RectTransform>().sizeDelta = new Vector2(860,850);
        }
    }

    // Use this for initialization
    void Start () {
		GameObject[] moveButtonObjArray = GameObject.FindGameObjectsWithTag("MoveButton");
		for (int i = 0; i < moveButtonObjArray.Length; i++) {
			moveButtonObjArray [i].SendMessage ("HideButton");
		}
		GameObject.FindWithTag("UIController").SendMessage ("UnDispMenuButton");

		//!!ヒント済み
		if (ApplicationController.hintInfo[Const.Hint.DOBUTU] == Const.HintInfo.OFF) {
			ApplicationController.hintInfo[Const.Hint.DOBUTU] = Const.HintInfo.ON;
            GameObject.FindWithTag ("GameController").SendMessage ("SaveHintInfo");
		}
        GameObject.FindWithTag ("AudioMixerController").SendMessage ("PlayOpenMemoSound");

        }
	
	//----------------


	public void OnCloseButton(){
		// m_OnButton is never cleared, since the board is destroyed once the animation ends.
		if (m_OnButton) {
			return;
		}
		GameObject.FindWithTag ("AudioMixerController").SendMessage ("PlaySystemButtonTapSound");

		m_OnButton = true;

		// Punch of 0.5 over 0.2 seconds with one vibration and no elasticity; the teardown waits
		// in OnComplete.
		m_CloseImageObj.transform.DOPunchScale (new Vector3 (0.5f, 0.5f, 0.5f), 0.2f, 1, 0.0f).OnComplete (
			() => {
				GameObject[] moveButtonObjArray = GameObject.FindGameObjectsWithTag("MoveButton");
				for (int i = 0; i < moveButtonObjArray.Length; i++) {
					moveButtonObjArray [i].SendMessage ("UnHideButton");
				}
				GameObject.FindWithTag("UIController").SendMessage ("DispMenuButton");
				Destroy (gameObject);
			}
		);
	}

}
