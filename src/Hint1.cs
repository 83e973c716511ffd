/*
 * Pages through a two-page hint. Start hides every page and shows page 0. Each arrow tap plays a
 * sound and punches the arrow image inside the current page. When that animation completes, the
 * current page is hidden and its neighbour shown. m_OnButton drops taps until then, so the page
 * index moves by exactly one per completed tap.
 */
using UnityEngine;
using DG.Tweening;

public class Hint1 : MonoBehaviour 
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
		m_PageNo = 0;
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

		// The button is looked up under the current page. The page index is only read again when
		// the animation completes. Each page may offer this arrow only when a next page exists,
		// because the index is not range-checked.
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
}
