// Stand-in for the Adfurikun interstitial video utility; see AdfurikunMovieUtility.
using UnityEngine;

public class AdfurikunMovieInterstitialUtility : AdfurikunMovieUtility
{
	public void setMovieInterstitialSrcObject(GameObject srcObject)
	{
		SetSrcObject(srcObject);
	}

	public void playMovieInterstitial()
	{
		Play("interstitial", "MovieInterstitialCallback");
	}
}
