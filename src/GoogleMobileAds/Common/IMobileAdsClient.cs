namespace GoogleMobileAds.Common
{
    using UnityEngine;


    /// <summary>
    /// Client interface that MobileAdsClient uses to communicate with different mobile ad
    /// platform implementations.
    /// </summary>
    public interface IMobileAdsClient
    {
        /// <summary>
        /// This method initializes the mobile ad SDK.
        /// </summary>
        void Initialize(string appId);
    }
}
