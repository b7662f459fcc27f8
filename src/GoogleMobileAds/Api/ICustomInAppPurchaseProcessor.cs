namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Processes an in-app purchase via a custom implementation.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// Processes the in-app purchase.
        /// 
        /// It is important to process completed purchases, even if they are from sources
        /// other than your Ad.  Failure to do so will result in the user being unable
        /// to make further purchases.
        /// </summary>
        /// <param name="purchase">Purchase.</param>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
