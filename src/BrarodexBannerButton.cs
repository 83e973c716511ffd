/*
 * Opens a fixed developer store page when the banner is tapped.
 */
using UnityEngine;

public class BrarodexBannerButton : MonoBehaviour 
{
	public void OnBrarodexBannerButton()
	{
		Application.OpenURL("https://play.google.com/store/apps/dev?id=1234567890123456789");
	}
}
