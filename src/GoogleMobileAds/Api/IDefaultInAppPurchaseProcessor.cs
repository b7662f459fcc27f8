namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Processes an in-app purchase via a default implementation.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {
        /// <summary>
        /// Processes a completed in-app purchase.
        ///
        /// It is important to process completed purchases, even if they are from sources
        /// other than your Ad.  Failure to do so will result in the user being unable
        /// to make further purchases.
        /// </summary>
        /// <param name="result">Result.</param>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        /// <summary>
        /// Gets the android public key.
        /// </summary>
        /// <value>The android public key.</value>
        string AndroidPublicKey { get; }

        /// <summary>
        /// Determines whether the SKU is of a valid purchase.
        /// </summary>
        /// <returns><c>true</c>, if SKU is of a valid purchase, <c>false</c> otherwise.</returns>
        /// <param name="sku">Sku.</param>
        bool IsValidPurchase(string sku);
    }
}
