using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// The banners: AdMob's is requested and destroyed, Adfurikun's shown and hidden. Both appear when
/// the game starts; MovieAdController takes them away during a video and brings them back.
/// </summary>
public class AdController : MonoBehaviour
{
	public string m_AdmobBannerId;
	public AdfurikunBannerUtility m_AdfuriBanner;

	BannerView m_BannerView;

	void Start()
	{
		RequestBanner();
		ShowAdfuriBanner();
	}

	void RequestBanner()
	{
		m_BannerView = new BannerView(m_AdmobBannerId, AdSize.Banner, AdPosition.Bottom);
		m_BannerView.LoadAd(new AdRequest.Builder().Build());
	}

	void DestroyAdmobBanner()
	{
		if (m_BannerView != null)
		{
			m_BannerView.Destroy();
			m_BannerView = null;
		}
	}

	void ShowAdfuriBanner()
	{
		m_AdfuriBanner.showBanner();
	}

	void HideAdfuriBanner()
	{
		m_AdfuriBanner.hideBanner();
	}
}
