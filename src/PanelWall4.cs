/*
 * Switches the fourth wall view among six screens inside m_PanelWall4CanvasParent, opening screen
 * 200 from GameStartInitProc. OnScreenButton clears the panel's children, resets hintScreenNo to 0
 * and instantiates the prefab for the button number, with no event checks. Only screen 231 leaves
 * a nonzero hintScreenNo.
 */
using UnityEngine;
using UnityEngine.UI;

public class PanelWall4 : MonoBehaviour
{
	public RectTransform m_PanelWall4CanvasParent;
	public GameObject m_Screen200Prefab;
	public GameObject m_Screen210Prefab;
	public GameObject m_Screen220Prefab;
	public GameObject m_Screen230Prefab;
	public GameObject m_Screen231Prefab;
	public GameObject m_Screen240Prefab;
	
	// Use this for initialization
	void GameStartInitProc()
	{
		OnScreenButton(200);
	}

	void OnScreenButton(int _buttonNo)
	{
		// Destroy is deferred, so the cleared screens remain until the end of the frame. A number
		// outside the six cases leaves the panel empty.
		foreach (Transform child in m_PanelWall4CanvasParent.transform) {
			Destroy(child.gameObject);
		}
		
		ApplicationController.hintScreenNo = 0;
		switch(_buttonNo)
		{
			case 200:
				GameObject myPrefab200 = Instantiate(m_Screen200Prefab);
				myPrefab200.transform.SetParent(m_PanelWall4CanvasParent, false);
				myPrefab200.transform.localPosition = new Vector3 (0f, 0f, 0f);
				break;
			case 210:
				GameObject myPrefab210 = Instantiate(m_Screen210Prefab);
				myPrefab210.transform.SetParent(m_PanelWall4CanvasParent, false);
				myPrefab210.transform.localPosition = new Vector3 (0f, 0f, 0f);
				break;
			case 220:
				GameObject myPrefab220 = Instantiate(m_Screen220Prefab);
				myPrefab220.transform.SetParent(m_PanelWall4CanvasParent, false);
				myPrefab220.transform.localPosition = new Vector3 (0f, 0f, 0f);
				break;
			case 230:
				GameObject myPrefab230 = Instantiate(m_Screen230Prefab);
				myPrefab230.transform.SetParent(m_PanelWall4CanvasParent, false);
				myPrefab230.transform.localPosition = new Vector3 (0f, 0f, 0f);
				break;
			case 231:
				// hintScreenNo is assigned before Instantiate, so it already reads 231 when the
				// new screen's Awake runs during instantiation.
				ApplicationController.hintScreenNo = 231;
				GameObject myPrefab231 = Instantiate(m_Screen231Prefab);
				myPrefab231.transform.SetParent(m_PanelWall4CanvasParent, false);
				myPrefab231.transform.localPosition = new Vector3 (0f, 0f, 0f);
				break;
			case 240:
				GameObject myPrefab240 = Instantiate(m_Screen240Prefab);
				myPrefab240.transform.SetParent(m_PanelWall4CanvasParent, false);
				myPrefab240.transform.localPosition = new Vector3 (0f, 0f, 0f);
				break;
		}
	}
}
