#if UNITY_ANDROID || UNITY_IPHONE


namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Handles in-app purchase requests and their results.
    /// </summary>
    public interface IInAppPurchaseHandler
    {
        #region Android

        /// <summary>
        /// Notifies your app when an in-app purchase request has completed.
        /// </summary>
        /// <param name="result">The result of the request.</param>
        void OnInAppPurchaseFinished(IInAppPurchaseResult result);

        /// <summary>
        /// Notifies your app of a purchase.
        /// </summary>
        /// <param name="sku">The SKU of the in-app-purchase item.</param>
        /// <returns>True if purchase is successful.</returns>
        bool IsValidPurchase(string sku);

        /// <summary>
        /// Gets the Android public key required for confirming purchases in a secure manner.
        /// </summary>
        string AndroidPublicKey { get; }

        #endregion
    }
}

#endif
