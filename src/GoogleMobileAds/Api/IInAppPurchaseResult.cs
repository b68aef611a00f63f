#if UNITY_ANDROID || UNITY_IPHONE


namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Encapsulates information about an in-app purchase result.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// Confirms that an in-app purchase request has been successfully handled.
        /// </summary>
        void FinishPurchase();

        /// <summary>
        /// Gets the product ID associated with the in-app purchase.
        /// </summary>
        string ProductId { get; }
    }
}

#endif
