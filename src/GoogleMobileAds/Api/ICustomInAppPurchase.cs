namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents a non-consumable in-app purchase.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Returns the unique product identifier.
        /// </summary>
        /// <value>
        /// The product identifier.
        /// </value>
        string ProductId { get; }

        /// <summary>
        /// Records the resolution of the purchase.
        /// </summary>
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
