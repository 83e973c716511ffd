// Stand-in for the Adfurikun banner: showing and hiding are printed.
using System;
using UnityEngine;

public class AdfurikunBannerUtility : MonoBehaviour
{
	public void showBanner()
	{
		Console.WriteLine("[Adfurikun] banner shown");
	}

	public void hideBanner()
	{
		Console.WriteLine("[Adfurikun] banner hidden");
	}
}
