namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Native ad format types.
    /// Used for accessing information regarding the ad's native assets.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// Template-specific assets that are provided by Google along with a common interface to
        /// mediation vendor assets.
        /// </summary>
        CustomTemplate
    }
}
