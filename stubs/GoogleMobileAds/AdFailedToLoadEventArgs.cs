// Stand-in for the AdMob plug-in's GoogleMobileAds.Api.AdFailedToLoadEventArgs.
using System;

namespace GoogleMobileAds.Api
{
	public class AdFailedToLoadEventArgs : EventArgs
	{
	}
}
