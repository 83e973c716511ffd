/*
 * Shows an ad error board that adapts itself and then closes itself. Awake resizes the background
 * for the aspect34 layout and shows either the normal text objects or their Arabic image versions.
 * OnCloseButton plays a tap sound and punches the close button, then destroys the whole board.
 */
using UnityEngine;
using DG.Tweening;

public class ErrorMovieAdBoard : MonoBehaviour 
{
	public GameObject m_CloseButtonObj;
	public GameObject m_Text1Obj;
	public GameObject m_Text2Obj;
	public GameObject m_ARTextImage1Obj;
	public GameObject m_ARTextImage2Obj;
	public GameObject m_BGObj;
	private bool m_OnButton;

	void Awake()
	{
		if (ApplicationController.onAspect34) 
		{
			m_BGObj.transform.localPosition = new Vector3 (0.0f,50.0f,0.0f);
			m_BGObj.GetComponent<RectTransform> ().sizeDelta = new Vector2 (860.0f, 1060.0f);
		}

		if (ApplicationController.language == Const.Language.ARABIC) 
		{
			m_Text1Obj.SetActive (false);
			m_Text2Obj.SetActive (false);
			m_ARTextImage1Obj.SetActive (true);
			m_ARTextImage2Obj.SetActive (true);
		}
		else
		{
			m_Text1Obj.SetActive (true);
			m_Text2Obj.SetActive (true);
			m_ARTextImage1Obj.SetActive (false);
			m_ARTextImage2Obj.SetActive (false);
		}
	}

	public void OnCloseButton()
	{
		if( m_OnButton )
		{
			return;
		}

		GameObject audioMixerControllerObj = GameObject.FindWithTag ("AudioMixerController");
		audioMixerControllerObj.SendMessage ("PlaySystemButtonTapSound");

		// The flag is never cleared because the board is destroyed when the animation finishes, so
		// a second tap can never queue a second Destroy.
		m_OnButton = true;

		m_CloseButtonObj.transform.DOPunchScale(
			new Vector3(0.5f,0.5f,0.5f), 0.2f, 1, 0f
		).OnComplete(()=>
			{
				Destroy(gameObject);
			}
		);
	}
}
