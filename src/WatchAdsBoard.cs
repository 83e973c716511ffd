using UnityEngine;
using DG.Tweening;

/// <summary>
/// Asks the player to watch a video for a hint, or for an answer once DispForAnswer was sent.
/// </summary>
public class WatchAdsBoard : MonoBehaviour
{
	public GameObject m_WatchImageObj;
	public GameObject m_CloseImageObj;
	public GameObject m_BGObj;

	bool m_ForAnswer = false;
	bool m_OnButton = false;

	void Awake()
	{
		if (ApplicationController.onAspect34)
		{
			m_BGObj.transform.localPosition = new Vector3(0, 50, 0);
			m_BGObj.GetComponent<RectTransform>().sizeDelta = new Vector2(860, 1060);
		}
	}

	void DispForAnswer()
	{
		m_ForAnswer = true;
	}

	public void OnWatchButton()
	{
		if (m_OnButton) { return; }
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");

		m_OnButton = true;	//連続で押されないように
		m_WatchImageObj.transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.2f, 1, 0).OnComplete(() =>
		{
			// The board closes as the video starts; MovieAdController opens the reward board.
			GameObject.FindWithTag("AdController").SendMessage(m_ForAnswer ? "ShowMovieAdsForAnswer" : "ShowMovieAds");
			Destroy(gameObject);
		});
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
