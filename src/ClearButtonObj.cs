/*
 * Runs the clear screen's two buttons and a delayed review prompt. OnEnable starts a four-second
 * coroutine that asks ReviewManager for a review unless a button was tapped first. Both buttons
 * share m_OnButton, which ignores further taps while a punch animation plays. The title button
 * returns to the title screen, and the review button opens the store page.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class ClearButtonObj : MonoBehaviour 
{
	public GameObject m_TitleImageObj;
	public GameObject m_ReviewImageObj;
	/// <summary>
	/// Set on a tap. The review path clears it once the page is opened, but the title path never
	/// does, so after going to the title only OnEnable resets it.
	/// </summary>
	private bool m_OnButton;

    void OnEnable()
    {
		m_OnButton = false;
		// Started by name so that the same string in OnReviewButton can stop it, because Unity's
		// string overload of StopCoroutine only stops coroutines that were started by string.
		StartCoroutine ("CoDispReview");
    }

	IEnumerator CoDispReview()
	{
		yield return new WaitForSeconds (4.0f);

		if (!m_OnButton) 
		{
			SingletonMonoBehaviour<ReviewManager>.Instance.RequestReview ();
		}
	}

	public void OnGoTitleButton()
	{
		if( m_OnButton )
		{
			return;
		}

		m_OnButton = true;

		GameObject audioMixerControllerObj = GameObject.FindWithTag ("AudioMixerController");
		audioMixerControllerObj.SendMessage ("PlaySystemButtonTapSound");

		m_TitleImageObj.transform.DOPunchScale(
			new Vector3(0.5f,0.5f,0.5f), 0.2f, 1, 0f
		).OnComplete(()=>
			{
				// Debug builds skip the interstitial ad and show the title at once. Other builds
				// show the ad first and then show the title half a second later through
				// CoDispTitle.
				if( UnityEngine.Debug.isDebugBuild )
				{
					GameObject uiController = GameObject.FindWithTag("UIController");
					uiController.SendMessage("DispTitle");
				}
				else
				{
					GameObject adControllerObj = GameObject.FindWithTag("AdController");
					adControllerObj.SendMessage("ShowMovieInterstitialAds");
					StartCoroutine("CoDispTitle");
				}
			}
		);
	}

	IEnumerator CoDispTitle()
	{
		yield return new WaitForSeconds( 0.5f );

		GameObject uiController = GameObject.FindWithTag("UIController");
		uiController.SendMessage("DispTitle");
	}

	public void OnReviewButton()
	{
		if( m_OnButton )
		{
			return;
		}

		m_OnButton = true;
		// The store page is opened here, so the pending review request is cancelled.
		StopCoroutine ("CoDispReview");

		GameObject audioMixerControllerObj = GameObject.FindWithTag ("AudioMixerController");
		audioMixerControllerObj.SendMessage ("PlaySystemButtonTapSound");

		m_ReviewImageObj.transform.DOPunchScale(
			new Vector3(0.5f,0.5f,0.5f), 0.2f, 1, 0f
		).OnComplete(()=>
			{
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.milavo.escapegame.room1");

				m_OnButton = false;
			}
		);
	}
}
