/*
 * Sends its Inspector-set button number to m_SendObj's OnPuzzleButton, so several buttons can
 * share one puzzle handler.
 */
using UnityEngine;

public class SeizabanButton : MonoBehaviour {
	public int m_ButtonNo;
	public GameObject m_SendObj;

	public void OnPuzzleButton(){
		m_SendObj.SendMessage ("OnPuzzleButton",m_ButtonNo);
	}
}
