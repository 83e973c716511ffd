/*
 * Switches the third wall view between screens inside m_PanelWall3CanvasParent, starting at screen
 * 300 from GameStartInitProc. Each OnScreenButton call clears the panel, resets hintScreenNo to 0
 * and instantiates the prefab for the number. It sets hintScreenNo for 310, 340 and 363, and for
 * 330 only while the LOOSE event is OFF. Once LOOSE is ON, button 330 shows the 350 prefab
 * instead. Screen 380 plays a door sound and sends UnDispGamePlay to the UIController, and 381
 * sends DispGameClear and records a custom analytics event named GameClear.
 */
using UnityEngine;
using UnityEngine.UI;

public class PanelWall3 : MonoBehaviour
{
	public RectTransform m_PanelWall3CanvasParent;
	public GameObject m_Screen300Prefab;
	public GameObject m_Screen310Prefab;
	public GameObject m_Screen311Prefab;
	public GameObject m_Screen320Prefab;
	public GameObject m_Screen330Prefab;
	public GameObject m_Screen340Prefab;
	public GameObject m_Screen350Prefab;
	public GameObject m_Screen360Prefab;
	public GameObject m_Screen361Prefab;
	public GameObject m_Screen362Prefab;
	public GameObject m_Screen363Prefab;
	public GameObject m_Screen380Prefab;
	public GameObject m_Screen381Prefab;
	
	// Use this for initialization
	void GameStartInitProc()
	{
		OnScreenButton(300);
	}

	void OnScreenButton(int _buttonNo)
	{
		// The queued Destroy calls leave the old children in place until the end of the frame,
		// next to the new screen.
		foreach (Transform child in m_PanelWall3CanvasParent.transform) {
			Destroy(child.gameObject);
		}
		
		// Cases that never assign hintScreenNo, and numbers that match no case, leave it at 0.
		ApplicationController.hintScreenNo = 0;
		
		switch(_buttonNo)
		{
			case 300:
				GameObject myPrefab300 = Instantiate(m_Screen300Prefab);
				myPrefab300.transform.SetParent(m_PanelWall3CanvasParent, false);
				myPrefab300.transform.localPosition = new Vector3 (0f, 0f, 0f);
				break;
			case 310:
				ApplicationController.hintScreenNo = 310;
				
				GameObject myPrefab310 = Instantiate(m_Screen310Prefab);
				myPrefab310.transform.SetParent(m_PanelWall3CanvasParent, false);
				myPrefab310.transform.localPosition = new Vector3 (0f, 0f, 0f);
				break;
			case 311:
				// The opening sound plays before the 311 prefab is instantiated.
				GameObject.FindWithTag("AudioMixerController").SendMessage("PlayOpenShikakeSound");
				
				GameObject myPrefab311 = Instantiate(m_Screen311Prefab);
				myPrefab311.transform.SetParent(m_PanelWall3CanvasParent, false);
				myPrefab311.transform.localPosition = new Vector3 (0f, 0f, 0f);
				
				break;
			case 320:
				GameObject myPrefab320 = Instantiate(m_Screen320Prefab);
				myPrefab320.transform.SetParent(m_PanelWall3CanvasParent, false);
				myPrefab320.transform.localPosition = new Vector3 (0f, 0f, 0f);
				break;
			case 330:
				// hintScreenNo is set only in the OFF branch. With LOOSE ON, button 330 shows the
				// 350 prefab and hintScreenNo stays 0.
				if(ApplicationController.eventInfo[Const.Event.LOOSE] == Const.EventInfo.OFF)
				{
					ApplicationController.hintScreenNo = 330;
					GameObject myPrefab330 = Instantiate(m_Screen330Prefab);
					myPrefab330.transform.SetParent(m_PanelWall3CanvasParent, false);
					myPrefab330.transform.localPosition = new Vector3 (0f, 0f, 0f);
				}
				else
				{
					GameObject myPrefab350 = Instantiate(m_Screen350Prefab);
					myPrefab350.transform.SetParent(m_PanelWall3CanvasParent, false);
					myPrefab350.transform.localPosition = new Vector3 (0f, 0f, 0f);
				}
				break;
			case 340:
				ApplicationController.hintScreenNo = 340;
				GameObject myPrefab340 = Instantiate(m_Screen340Prefab);
				myPrefab340.transform.SetParent(m_PanelWall3CanvasParent, false);
				myPrefab340.transform.localPosition = new Vector3 (0f, 0f, 0f);
				break;
			case 350:
				GameObject myPrefab350B = Instantiate(m_Screen350Prefab);
				myPrefab350B.transform.SetParent(m_PanelWall3CanvasParent, false);
				myPrefab350B.transform.localPosition = new Vector3 (0f, 0f, 0f);
				break;
			case 360:
				GameObject myPrefab360 = Instantiate(m_Screen360Prefab);
				myPrefab360.transform.SetParent(m_PanelWall3CanvasParent, false);
				myPrefab360.transform.localPosition = new Vector3 (0f, 0f, 0f);
				break;
			case 361:
				GameObject myPrefab361 = Instantiate(m_Screen361Prefab);
				myPrefab361.transform.SetParent(m_PanelWall3CanvasParent, false);
				myPrefab361.transform.localPosition = new Vector3 (0f, 0f, 0f);
				break;
			case 362:
				GameObject myPrefab362 = Instantiate(m_Screen362Prefab);
				myPrefab362.transform.SetParent(m_PanelWall3CanvasParent, false);
				myPrefab362.transform.localPosition = new Vector3 (0f, 0f, 0f);
				break;
			case 363:
				ApplicationController.hintScreenNo = 363;
				
				GameObject myPrefab363 = Instantiate(m_Screen363Prefab);
				myPrefab363.transform.SetParent(m_PanelWall3CanvasParent, false);
				myPrefab363.transform.localPosition = new Vector3 (0f, 0f, 0f);
				break;
			case 380:
				// The sound is triggered before the prefab appears, and UnDispGamePlay is sent
				// only after the new screen has been parented.
				GameObject.FindWithTag("AudioMixerController").SendMessage("PlayOpenDoorSound");
				
				GameObject myPrefab380 = Instantiate(m_Screen380Prefab);
				myPrefab380.transform.SetParent(m_PanelWall3CanvasParent, false);
				myPrefab380.transform.localPosition = new Vector3 (0f, 0f, 0f);
				GameObject.FindWithTag("UIController").SendMessage("UnDispGamePlay");
				break;
			case 381:
				GameObject myPrefab381 = Instantiate(m_Screen381Prefab);
				myPrefab381.transform.SetParent(m_PanelWall3CanvasParent, false);
				myPrefab381.transform.localPosition = new Vector3 (0f, 0f, 0f);
				GameObject.FindWithTag("UIController").SendMessage("DispGameClear");
				
				// Unity Analytics
				string unityEventName = "GameClear";
				// The event is sent on every call with 381, carrying a single key, Clear, with the
				// value CLEAR.
				var unityEventData = new System.Collections.Generic.Dictionary<string, object>();
				unityEventData.Add("Clear", "CLEAR");
				UnityEngine.Analytics.Analytics.CustomEvent(unityEventName, unityEventData);
				break;
		}
	}
}
