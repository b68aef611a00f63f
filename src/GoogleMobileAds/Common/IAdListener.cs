#if UNITY_ANDROID || UNITY_IPHONE
namespace GoogleMobileAds.Common
{
    /// <summary>
    /// ADListener interface for listen event notifications from google ad lib objects.
    /// Any adHandler object should implement this interface to be getting update on ad life cycle
    /// from google mobile ad live.
    /// </summary>
    internal interface IAdListener
    {
        #region Listen Methods

        /// <summary>
        /// Handles the call when an ad is loaded.
        /// </summary>
        void FireAdLoaded();

        /// <summary>
        /// Handlers for when an ad request fails for some reason.
        /// </summary>
        /// <param name="message">Message.</param>
        void FireAdFailedToLoad(string message);

        /// <summary>
        /// Handles the call when an ad is opened.
        /// </summary>
        void FireAdOpened();

        /// <summary>
        /// Fires the ad closing.
        /// </summary>
        void FireAdClosing();

        /// <summary>
        /// Handles the called when an ad is closed.
        /// </summary>
        void FireAdClosed();

        /// <summary>
        /// Handles the called when an ad leaves the application.
        /// </summary>
        void FireAdLeftApplication();

        #endregion
    }
}
#endif
