/*
 * Shown by UIController.DispAnswerBoard, which copies this board onto the board canvas. Start
 * places a copy of the answer prefab picked by ApplicationController.hintNo 50 units up. The close
 * button plays its punch animation and then destroys the whole board.
 */
using UnityEngine;
using DG.Tweening;

/// <summary>
/// Shows the answer to the hint that HintBoard chose, ApplicationController.hintNo.
/// </summary>
public class AnswerBoard : MonoBehaviour
{
	public GameObject m_BGObj;			//背景パネル
	public GameObject[] m_AnswerPrefab = new GameObject[26];	//答えプレハブ
	public GameObject m_CloseImageObj;	//閉じるボタン

	bool m_OnButton;

	void Awake()
	{
		// This shifts and resizes only the background, not the answer, which is placed in Start.
		if (ApplicationController.onAspect34)
		{
			m_BGObj.transform.localPosition = new Vector3(0, 50, 0);
			m_BGObj.GetComponent<RectTransform>().sizeDelta = new Vector2(860, 1060);
		}
	}

	void Start()
	{
		// hintNo indexes the 26 prefabs, so it must be 0 to 25, or this lookup throws.
		GameObject answerObj = Instantiate(m_AnswerPrefab[ApplicationController.hintNo]);
		answerObj.transform.SetParent(this.gameObject.transform, false);
		answerObj.transform.localPosition = new Vector3(0, 50, 0);
	}

	public void OnCloseButton()
	{
		if (m_OnButton) { return; }
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");

		m_OnButton = true;	//連続で押されないように
		m_CloseImageObj.transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.2f, 1, 0).OnComplete(() =>
		{
			Destroy(gameObject);
		});
	}
}
