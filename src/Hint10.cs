/*
 * Pages through a two-page hint and offers an answer. Start opens on page 1 when
 * ApplicationController.hintScreenNo is 330 and on page 0 otherwise. The arrow buttons swap pages
 * after their punch animation, and the answer button asks the UIController-tagged object to show
 * DispWatchAdsAnswerBoard. A shared m_OnButton flag drops every tap until the running animation
 * completes.
 */
using UnityEngine;
using DG.Tweening;

public class Hint10 : MonoBehaviour 
{
	public GameObject[] m_PageObj = new GameObject[2];
	private int m_PageNo;
	private bool m_OnButton;
	
	// Use this for initialization
	void Start () 
	{
		for( int i=0; i<m_PageObj.Length; i++ )
		{
			m_PageObj[i].SetActive( false );
		}

		// Every page is hidden first, so only the chosen start page ends up visible.
		if( ApplicationController.hintScreenNo == 330 )
		{
			m_PageNo = 1;
		}
		else
		{
			m_PageNo = 0;
		}
		m_PageObj[m_PageNo].SetActive( true );
	}

	public void OnRightButton()
	{
		if( m_OnButton )
		{
			return;
		}
		m_OnButton = true;

		GameObject audioMixerControllerObj = GameObject.FindWithTag ("AudioMixerController");
		audioMixerControllerObj.SendMessage ("PlaySystemButtonTapSound");

		// The index changes inside the completion callback and is not range-checked, so each page
		// should offer this arrow only when a next page exists.
		m_PageObj[m_PageNo].transform.FindChild("RightButton/RightImageObj").transform.DOPunchScale(
			new Vector3(0.5f,0.5f,0.5f), 0.2f, 1, 0f
		).OnComplete(()=>
			{
				m_PageObj[m_PageNo].SetActive( false );
				m_PageNo++;
				m_PageObj[m_PageNo].SetActive( true );
				m_OnButton = false;
			}
		);
	}

	public void OnLeftButton()
	{
		if( m_OnButton )
		{
			return;
		}
		m_OnButton = true;

		GameObject audioMixerControllerObj = GameObject.FindWithTag ("AudioMixerController");
		audioMixerControllerObj.SendMessage ("PlaySystemButtonTapSound");

		m_PageObj[m_PageNo].transform.FindChild("LeftButton/LeftImageObj").transform.DOPunchScale(
			new Vector3(0.5f,0.5f,0.5f), 0.2f, 1, 0f
		).OnComplete(()=>
			{
				m_PageObj[m_PageNo].SetActive( false );
				m_PageNo--;
				m_PageObj[m_PageNo].SetActive( true );
				m_OnButton = false;
			}
		);
	}

	public void OnAnserButton()
	{
		if( m_OnButton )
		{
			return;
		}
		m_OnButton = true;

		GameObject audioMixerControllerObj = GameObject.FindWithTag ("AudioMixerController");
		audioMixerControllerObj.SendMessage ("PlaySystemButtonTapSound");

		// The flag is cleared right after the board is requested, so the hint stays usable after
		// that board closes.
		m_PageObj[m_PageNo].transform.FindChild("AnswerButton/AnswerImageObj").transform.DOPunchScale(
			new Vector3(0.5f,0.5f,0.5f), 0.2f, 1, 0f
		).OnComplete(()=>
			{
				GameObject uiControllerObj = GameObject.FindWithTag("UIController");
				uiControllerObj.SendMessage("DispWatchAdsAnswerBoard");
				m_OnButton = false;
			}
		);
	}
}
