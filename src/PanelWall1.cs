/*
 * Shows one screen of the first wall view at a time inside m_PanelWall1CanvasParent.
 * OnScreenButton clears every child of that parent, resets ApplicationController.hintScreenNo to 0
 * and instantiates the prefab that matches the button number. GameStartInitProc opens screen 100.
 * Screen 110 also flags the SHIKAKE4 hint as ON and asks the GameController to save hint info.
 */
using UnityEngine;
using UnityEngine.UI;

public class PanelWall1 : MonoBehaviour
{
	public RectTransform m_PanelWall1CanvasParent;
	public GameObject m_Screen100Prefab;
	public GameObject m_Screen110Prefab;
	public GameObject m_Screen120Prefab;
	public GameObject m_Screen140Prefab;
	public GameObject m_Screen150Prefab;
	public GameObject m_Screen153Prefab;
	public GameObject m_Screen160Prefab;

	// Use this for initialization
	void GameStartInitProc()
	{
		OnScreenButton(100);
	}

	void OnScreenButton(int _buttonNo)
	{
		// Destroy is deferred to the end of the frame, so the old children still exist briefly
		// alongside the new screen. A number with no case still clears the panel and leaves it
		// empty.
		foreach (Transform child in m_PanelWall1CanvasParent.transform) {
			Destroy(child.gameObject);
		}
		
		ApplicationController.hintScreenNo = 0;
		switch(_buttonNo)
		{
			case 100:
				GameObject myPrefab100 = Instantiate(m_Screen100Prefab);
				// Passing false to SetParent keeps the prefab's local layout. The local position
				// is then zeroed so the screen sits at the parent's origin.
				myPrefab100.transform.SetParent(m_PanelWall1CanvasParent, false);
				myPrefab100.transform.localPosition = new Vector3 (0f, 0f, 0f);
				break;
			case 110:
				// The hint is flagged and saved only when it is still OFF, so later visits to 110
				// send no save message. Here the flag is set before the prefab is created.
				if(ApplicationController.hintInfo[Const.Hint.SHIKAKE4] == Const.HintInfo.OFF)
				{
					ApplicationController.hintInfo[Const.Hint.SHIKAKE4] = Const.HintInfo.ON;
					GameObject.FindWithTag("GameController").SendMessage("SaveHintInfo");
				}
				
				GameObject myPrefab110 = Instantiate(m_Screen110Prefab);
				myPrefab110.transform.SetParent(m_PanelWall1CanvasParent, false);
				myPrefab110.transform.localPosition = new Vector3 (0f, 0f, 0f);
				break;
			case 120:
				GameObject myPrefab120 = Instantiate(m_Screen120Prefab);
				myPrefab120.transform.SetParent(m_PanelWall1CanvasParent, false);
				myPrefab120.transform.localPosition = new Vector3 (0f, 0f, 0f);
				break;
			case 140:
				GameObject myPrefab140 = Instantiate(m_Screen140Prefab);
				myPrefab140.transform.SetParent(m_PanelWall1CanvasParent, false);
				myPrefab140.transform.localPosition = new Vector3 (0f, 0f, 0f);
				break;
			case 150:
				GameObject myPrefab150 = Instantiate(m_Screen150Prefab);
				myPrefab150.transform.SetParent(m_PanelWall1CanvasParent, false);
				myPrefab150.transform.localPosition = new Vector3 (0f, 0f, 0f);
				break;
			case 153:
				GameObject myPrefab153 = Instantiate(m_Screen153Prefab);
				myPrefab153.transform.SetParent(m_PanelWall1CanvasParent, false);
				myPrefab153.transform.localPosition = new Vector3 (0f, 0f, 0f);
				break;
			case 160:
				GameObject myPrefab160 = Instantiate(m_Screen160Prefab);
				myPrefab160.transform.SetParent(m_PanelWall1CanvasParent, false);
				myPrefab160.transform.localPosition = new Vector3 (0f, 0f, 0f);
				break;
		}
	}
}
