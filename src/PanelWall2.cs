/*
 * Switches the second wall view between screens inside m_PanelWall2CanvasParent, starting at
 * screen 400 from GameStartInitProc. Each OnScreenButton call clears the panel, resets
 * hintScreenNo to 0 and instantiates one prefab chosen by the button number. Several numbers check
 * ApplicationController.eventInfo, and once that event is ON they show a later prefab instead of
 * the one the number names. Those numbers, plus 461, 471 and 480, also set hintScreenNo, which
 * stays 0 for every other screen. Screen 410 flags and saves the HIKIDASHI1 hint, and 482 plays a
 * sound when it opens.
 */
using UnityEngine;
using UnityEngine.UI;

public class PanelWall2 : MonoBehaviour
{
	public RectTransform m_PanelWall2CanvasParent;
	public GameObject m_Screen400Prefab;
	public GameObject m_Screen410Prefab;
	public GameObject m_Screen420Prefab;
	public GameObject m_Screen430Prefab;
	public GameObject m_Screen431Prefab;
	public GameObject m_Screen440Prefab;
	public GameObject m_Screen441Prefab;
	public GameObject m_Screen442Prefab;
	public GameObject m_Screen450Prefab;
	public GameObject m_Screen460Prefab;
	public GameObject m_Screen461Prefab;
	public GameObject m_Screen462Prefab;
	public GameObject m_Screen470Prefab;
	public GameObject m_Screen471Prefab;
	public GameObject m_Screen472Prefab;
	public GameObject m_Screen480Prefab;
	public GameObject m_Screen482Prefab;

	// Use this for initialization
	void GameStartInitProc()
	{
		OnScreenButton(400);
	}

	void OnScreenButton(int _buttonNo)
	{
		// Destroy only queues removal until the end of the frame, so the old screens and the new
		// one exist together until then.
		foreach (Transform child in m_PanelWall2CanvasParent.transform) {
			Destroy(child.gameObject);
		}
		
		// hintScreenNo is reset before the switch so that only the cases that assign it leave a
		// nonzero value. An unknown number leaves 0 and an empty panel.
		ApplicationController.hintScreenNo = 0;
		switch(_buttonNo)
		{
			case 400:
				GameObject myPrefab400 = Instantiate(m_Screen400Prefab);
				myPrefab400.transform.SetParent(m_PanelWall2CanvasParent, false);
				myPrefab400.transform.localPosition = new Vector3 (0f, 0f, 0f);
				break;
			case 410:
				GameObject myPrefab410 = Instantiate(m_Screen410Prefab);
				myPrefab410.transform.SetParent(m_PanelWall2CanvasParent, false);
				myPrefab410.transform.localPosition = new Vector3 (0f, 0f, 0f);
				
				// Here the hint is flagged after the prefab has been created. The save message is
				// sent only when the flag changes from OFF to ON.
				if(ApplicationController.hintInfo[Const.Hint.HIKIDASHI1] == Const.HintInfo.OFF)
				{
					ApplicationController.hintInfo[Const.Hint.HIKIDASHI1] = Const.HintInfo.ON;
					GameObject.FindWithTag("GameController").SendMessage("SaveHintInfo");
				}
				break;
			case 420:
				GameObject myPrefab420 = Instantiate(m_Screen420Prefab);
				myPrefab420.transform.SetParent(m_PanelWall2CanvasParent, false);
				myPrefab420.transform.localPosition = new Vector3 (0f, 0f, 0f);
				break;
			case 430:
				// hintScreenNo becomes 430 whichever prefab is shown: the 430 screen while
				// SEIZABAN is OFF, and the 431 screen otherwise.
				ApplicationController.hintScreenNo = 430;
				if(ApplicationController.eventInfo[Const.Event.SEIZABAN] == Const.EventInfo.OFF)
				{
					GameObject myPrefab430 = Instantiate(m_Screen430Prefab);
					myPrefab430.transform.SetParent(m_PanelWall2CanvasParent, false);
					myPrefab430.transform.localPosition = new Vector3 (0f, 0f, 0f);
				}
				else
				{
					GameObject myPrefab431 = Instantiate(m_Screen431Prefab);
					myPrefab431.transform.SetParent(m_PanelWall2CanvasParent, false);
					myPrefab431.transform.localPosition = new Vector3 (0f, 0f, 0f);
				}
				break;
			case 431:
				// Pressing 431 directly shows the same prefab as a solved 430, but hintScreenNo
				// stays 0.
				GameObject myPrefab431B = Instantiate(m_Screen431Prefab);
				myPrefab431B.transform.SetParent(m_PanelWall2CanvasParent, false);
				myPrefab431B.transform.localPosition = new Vector3 (0f, 0f, 0f);
				
				break;
			case 440:
				// Example: with HIKIDASHI1 already ON, button 440 shows the 450 prefab and sets
				// hintScreenNo to 440, whereas pressing 450 directly leaves it at 0.
				ApplicationController.hintScreenNo = 440;
				if(ApplicationController.eventInfo[Const.Event.HIKIDASHI1] == Const.EventInfo.OFF)
				{
					GameObject myPrefab440 = Instantiate(m_Screen440Prefab);
					myPrefab440.transform.SetParent(m_PanelWall2CanvasParent, false);
					myPrefab440.transform.localPosition = new Vector3 (0f, 0f, 0f);
				}
				else
				{
					GameObject myPrefab450 = Instantiate(m_Screen450Prefab);
					myPrefab450.transform.SetParent(m_PanelWall2CanvasParent, false);
					myPrefab450.transform.localPosition = new Vector3 (0f, 0f, 0f);
				}
				break;
			case 441:
				// Same pattern, checked against HIKIDASHI2: once that event is ON, 441 shows the
				// 460 prefab, and hintScreenNo stays 441.
				ApplicationController.hintScreenNo = 441;
				if(ApplicationController.eventInfo[Const.Event.HIKIDASHI2] == Const.EventInfo.OFF)
				{
					GameObject myPrefab441 = Instantiate(m_Screen441Prefab);
					myPrefab441.transform.SetParent(m_PanelWall2CanvasParent, false);
					myPrefab441.transform.localPosition = new Vector3 (0f, 0f, 0f);
				}
				else
				{
					GameObject myPrefab460 = Instantiate(m_Screen460Prefab);
					myPrefab460.transform.SetParent(m_PanelWall2CanvasParent, false);
					myPrefab460.transform.localPosition = new Vector3 (0f, 0f, 0f);
				}
				break;
			case 442:
				// Checked against HIKIDASHI3: once that event is ON, 442 shows the 470 prefab,
				// with hintScreenNo at 442.
				ApplicationController.hintScreenNo = 442;
				if(ApplicationController.eventInfo[Const.Event.HIKIDASHI3] == Const.EventInfo.OFF)
				{
					GameObject myPrefab442 = Instantiate(m_Screen442Prefab);
					myPrefab442.transform.SetParent(m_PanelWall2CanvasParent, false);
					myPrefab442.transform.localPosition = new Vector3 (0f, 0f, 0f);
				}
				else
				{
					GameObject myPrefab470 = Instantiate(m_Screen470Prefab);
					myPrefab470.transform.SetParent(m_PanelWall2CanvasParent, false);
					myPrefab470.transform.localPosition = new Vector3 (0f, 0f, 0f);
				}
				break;
			case 450:
				GameObject myPrefab450B = Instantiate(m_Screen450Prefab);
				myPrefab450B.transform.SetParent(m_PanelWall2CanvasParent, false);
				myPrefab450B.transform.localPosition = new Vector3 (0f, 0f, 0f);
				break;
			case 460:
				GameObject myPrefab460B = Instantiate(m_Screen460Prefab);
				myPrefab460B.transform.SetParent(m_PanelWall2CanvasParent, false);
				myPrefab460B.transform.localPosition = new Vector3 (0f, 0f, 0f);
				break;
			case 461:
				// 461, 471 and 480 set hintScreenNo unconditionally, because they have no event
				// check.
				ApplicationController.hintScreenNo = 461;
				
				GameObject myPrefab461 = Instantiate(m_Screen461Prefab);
				myPrefab461.transform.SetParent(m_PanelWall2CanvasParent, false);
				myPrefab461.transform.localPosition = new Vector3 (0f, 0f, 0f);
				break;
			case 462:
				GameObject myPrefab462 = Instantiate(m_Screen462Prefab);
				myPrefab462.transform.SetParent(m_PanelWall2CanvasParent, false);
				myPrefab462.transform.localPosition = new Vector3 (0f, 0f, 0f);
				break;
			case 470:
				GameObject myPrefab470B = Instantiate(m_Screen470Prefab);
				myPrefab470B.transform.SetParent(m_PanelWall2CanvasParent, false);
				myPrefab470B.transform.localPosition = new Vector3 (0f, 0f, 0f);
				break;
			case 471:
				ApplicationController.hintScreenNo = 471;
				
				GameObject myPrefab471 = Instantiate(m_Screen471Prefab);
				myPrefab471.transform.SetParent(m_PanelWall2CanvasParent, false);
				myPrefab471.transform.localPosition = new Vector3 (0f, 0f, 0f);
				break;
			case 472:
				GameObject myPrefab472 = Instantiate(m_Screen472Prefab);
				myPrefab472.transform.SetParent(m_PanelWall2CanvasParent, false);
				myPrefab472.transform.localPosition = new Vector3 (0f, 0f, 0f);
				break;
			case 480:
				ApplicationController.hintScreenNo = 480;
				GameObject myPrefab480 = Instantiate(m_Screen480Prefab);
				myPrefab480.transform.SetParent(m_PanelWall2CanvasParent, false);
				myPrefab480.transform.localPosition = new Vector3 (0f, 0f, 0f);
				break;
			case 482:
				// The sound is requested before the prefab is created and parented.
				GameObject.FindWithTag("AudioMixerController").SendMessage("PlayOpenShikakeSound");
				
				GameObject myPrefab482 = Instantiate(m_Screen482Prefab);
				myPrefab482.transform.SetParent(m_PanelWall2CanvasParent, false);
				myPrefab482.transform.localPosition = new Vector3 (0f, 0f, 0f);				
				break;
		}
	}
}
