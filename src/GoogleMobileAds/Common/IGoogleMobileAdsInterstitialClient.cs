#if UNITY_ANDROID || UNITY_IPHONE
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Interstitial client interface for GoogleMobileAds plugin.
    /// Defines the functions that our implementation for android/iOS should implement.
    /// </summary>
    internal interface IGoogleMobileAdsInterstitialClient
    {
        #region Interstitialview apis

        /// <summary>
        /// Creates the interstitial ad.
        /// </summary>
        /// <param name="adUnitId">The ad unit ID.</param>
        void CreateInterstitialAd(string adUnitId);

        /// <summary>
        /// Loads the ad.
        /// </summary>
        /// <param name="request">Request.</param>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Determines whether this instance is loaded.
        /// </summary>
        /// <returns><c>true</c> if this instance is loaded; otherwise, <c>false</c>.</returns>
        bool IsLoaded();

        /// <summary>
        /// Shows the interstitial.
        /// </summary>
        void ShowInterstitial();

        /// <summary>
        /// Destroies the interstitial.
        /// </summary>
        void DestroyInterstitial();

        #endregion

        #region Android

        /// <summary>
        /// Sets the Android-specific in-app purchase parameters for interstitial creatives.
        /// </summary>
        /// <param name="listener">In-app purchase request listener.</param>
        /// <param name="androidPublicKey">Android public key.</param>
        void SetInAppPurchaseParams(IInAppPurchaseListener listener, string androidPublicKey);

        #endregion
    }
}
#endif
