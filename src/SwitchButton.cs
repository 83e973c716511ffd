/*
 * Forwards taps to the GameController-tagged object's SwitchButtonProc.
 */
using UnityEngine;

public class SwitchButton : MonoBehaviour 
{
	public void OnSwitchButton()
	{
		GameObject gameController = GameObject.FindWithTag("GameController");
		gameController.SendMessage("SwitchButtonProc");
	}
}
