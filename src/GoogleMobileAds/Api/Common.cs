namespace GoogleMobileAds.Api {
    /// <summary>
    /// Represents gender.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Represents an unknown gender.
        /// </summary>
        Unknown,

        /// <summary>
        /// Represents the male gender.
        /// </summary>
        Male,

        /// <summary>
        /// Represents the female gender.
        /// </summary>
        Female
    }

    /// <summary>
    /// The resolution type of a purchase transaction.
    /// </summary>
    public enum PurchaseResolutionType {
        /// <summary>
        /// Processing failed.
        /// </summary>
        Failure,

        /// <summary>
        /// The item has been granted to the user.
        /// </summary>
        Success,

        /// <summary>
        /// The purchase was cancelled by the user.
        /// </summary>
        Cancelled,

        /// <summary>
        /// The product ID of the purchase is invalid.
        /// </summary>
        InvalidProduct
    }

    /// <summary>
    /// Represents an ad's position on the screen.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Represents a banner-ad at the top of the screen.
        /// </summary>
        Top,

        /// <summary>
        /// Represents a banner-ad at the bottom of the screen.
        /// </summary>
        Bottom,

        /// <summary>
        /// Represents a banner-ad at the top-left of the screen.
        /// </summary>
        TopLeft,

        /// <summary>
        /// Represents a banner-ad at the top-right of the screen.
        /// </summary>
        TopRight,

        /// <summary>
        /// Represents a banner-ad at the bottom-left of the screen.
        /// </summary>
        BottomLeft,

        /// <summary>
        /// Represents a banner-ad at the bottom-right of the screen.
        /// </summary>
        BottomRight,
        
        /// <summary>
        /// Represents a banner-ad at the center of the screen.
        /// </summary>
        Center,
    };
}
