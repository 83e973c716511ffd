// Stand-in for the AdMob plug-in's GoogleMobileAds.Api.AdRequest.
namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}
}
