#if UNITY_ANDROID || UNITY_IPHONE
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Bannerclient interface for GoogleMobileAds plugin.
    /// Defines the functions that our implementation for android/iOS should implement.
    /// </summary>
    internal interface IGoogleMobileAdsBannerClient
    {
        #region Banner view Cleanup Methods

        /// <summary>
        /// Creates a bannerView object on call.
        /// </summary>
        /// <param name="adUnitId">Ad unit id.</param>
        /// <param name="adSize">Ad size.</param>
        /// <param name="position">Position.</param>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// Loads a ad from the adserver in bannerView object.
        /// </summary>
        /// <param name="request">Request.</param>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Shows the banner view.
        /// </summary>
        void ShowBannerView();

        /// <summary>
        /// Hides the banner view.
        /// </summary>
        void HideBannerView();

        /// <summary>
        /// Destroies the banner view.
        /// </summary>
        void DestroyBannerView();

        #endregion
    }
}
#endif
