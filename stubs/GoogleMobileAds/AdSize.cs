// Stand-in for the AdMob plug-in's GoogleMobileAds.Api.AdSize.
namespace GoogleMobileAds.Api
{
	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize();
	}
}
