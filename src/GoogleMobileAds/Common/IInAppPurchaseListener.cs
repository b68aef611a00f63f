#if UNITY_ANDROID || UNITY_IPHONE

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Inapppurchase listener interface for implementing the inapp purchase request for interstitials.
    /// </summary>
    internal interface IInAppPurchaseListener
    {
        #region Listen Methods

        /// <summary>
        /// Notifies your app when an in-app purchase request has completed.
        /// </summary>
        /// <param name="result">The result of the request.</param>
        void FireOnInAppPurchaseFinished(IInAppPurchaseResult result);

        /// <summary>
        /// Notifies your app of a purchase.
        /// </summary>
        /// <param name="sku">The SKU of the in-app-purchase item.</param>
        /// <returns>True if purchase is successful.</returns>
        bool FireIsValidPurchase(string sku);

        #endregion
    }
}
#endif
