using System.Collections.Generic;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Client interface that CustomNativeTemplateAd uses to communicate with different mobile
    /// ad platform implementations.
    /// </summary>
    public interface ICustomNativeTemplateClient
    {
        /// <summary>
        /// Get the CustomNativeTemplate ID.
        /// </summary>
        string GetTemplateId();

        /// <summary>
        /// Gets an image for the asset named key as a byte array.
        /// </summary>
        byte[] GetImageByteArray(string key);

        /// <summary>
        /// Gets the available asset names defined in the CustomNativeTemplate.
        /// </summary>
        List<string> GetAvailableAssetNames();

        /// <summary>
        /// Gets the text for an asset named key or null if one doesn't exist.
        /// </summary>
        string GetText(string key);

        /// <summary>
        /// Performs the tap action for the named asset.
        /// </summary>
        void PerformClick(string assetName);

        /// <summary>
        /// Records an impression based on this ad's internal state.
        /// </summary>
        void RecordImpression();
    }
}
