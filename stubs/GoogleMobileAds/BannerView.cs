// Stand-in for the AdMob plug-in's GoogleMobileAds.Api.BannerView: a loaded banner shows at once;
// showing and destroying are printed. No ad network is reached.
using System;

namespace GoogleMobileAds.Api
{
	public class BannerView
	{
		readonly string m_AdUnitId;
		readonly AdPosition m_Position;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			m_AdUnitId = adUnitId;
			m_Position = position;
		}

		public void LoadAd(AdRequest request)
		{
			Console.WriteLine("[AdMob] banner " + m_AdUnitId + " shown at " + m_Position);
		}

		public void Destroy()
		{
			Console.WriteLine("[AdMob] banner " + m_AdUnitId + " destroyed");
		}
	}
}
