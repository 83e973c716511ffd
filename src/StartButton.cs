/*
 * Starts play from the title screen. A tap plays a sound and punches the button. When that
 * completes, a player with no save data is marked as having one, and that is stored before
 * gameplay opens. Otherwise the new-game confirmation board is shown.
 */
using UnityEngine;
using DG.Tweening;

public class StartButton : MonoBehaviour 
{
	bool m_OnButton;

	public void OnStartButton()
	{
		if( m_OnButton )
		{
			return;
		}

		m_OnButton = true;

		GameObject audioMixerControllerObj = GameObject.FindWithTag ("AudioMixerController");
		audioMixerControllerObj.SendMessage ("PlayTapSound");

		gameObject.transform.DOPunchScale(
			new Vector3(0.2f,0.2f,0.2f), 0.2f, 1, 0f
		).OnComplete(()=>
			{
				// The flag is cleared before branching, because this object may be tapped again if
				// the confirmation board is dismissed.
				m_OnButton = false;

				if (ApplicationController.saveGameOn == Const.SaveGame.DATA_NASHI) 
				{
					ApplicationController.saveGameOn = Const.SaveGame.DATA_ARI;
					PlayerPrefs.SetInt (Const.PlayerPrefsKey.SaveGameOn, ApplicationController.saveGameOn);
					PlayerPrefs.Save ();
					GameObject uiController = GameObject.FindWithTag ("UIController");
					uiController.SendMessage ("DispGamePlay");
				} 
				else 
				{
					GameObject uiController = GameObject.FindWithTag ("UIController");
					uiController.SendMessage ("DispNewGameKakuninBoard");
				}
			}
		);
	}
}
