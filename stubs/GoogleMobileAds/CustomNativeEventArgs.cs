// Stand-in for the AdMob plug-in's GoogleMobileAds.Api.CustomNativeEventArgs.
using System;

namespace GoogleMobileAds.Api
{
	public class CustomNativeEventArgs : EventArgs
	{
	}
}
