namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Describes the resolution of an in-app purchase.
    /// </summary>
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// Purchase did not succeed.
        /// </summary>
        Failure,

        /// <summary>
        /// Purchase was successful.
        /// </summary>
        Success,

        /// <summary>
        /// Purchase was cancelled.
        /// </summary>
        Cancelled,

        /// <summary>
        /// Invalid product specified in purchase request.
        /// </summary>
        InvalidProduct
    }
}
