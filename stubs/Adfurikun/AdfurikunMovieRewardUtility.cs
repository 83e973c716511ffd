// Stand-in for the Adfurikun rewarded video utility; see AdfurikunMovieUtility.
using UnityEngine;

public class AdfurikunMovieRewardUtility : AdfurikunMovieUtility
{
	public void setMovieRewardSrcObject(GameObject srcObject)
	{
		SetSrcObject(srcObject);
	}

	public void playMovieReward()
	{
		Play("reward", "MovieRewardCallback");
	}
}
