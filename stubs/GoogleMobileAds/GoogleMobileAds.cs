// A plain stand-in for the Google Mobile Ads plugin's Api classes, its ad server and its billing
// (not rebuilt). InterstitialAd works through the plugin interfaces in src/GoogleMobileAds; its
// client fills an ad on load, prints a line on show and answers unpaid: a purchase happens only
// when a test's own call asks for one.
using System;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    // Named by the banner client interface only.
    public class AdSize
    {
    }

    public class InterstitialAd : IInAppPurchaseListener
    {
        IGoogleMobileAdsInterstitialClient client = new InterstitialClient();
        IInAppPurchaseHandler handler;

        public InterstitialAd(string adUnitId) { client.CreateInterstitialAd(adUnitId); }

        public void LoadAd(AdRequest request) { client.LoadAd(request); }

        public bool IsLoaded() => client.IsLoaded();

        public void Show() { client.ShowInterstitial(); }

        public void SetInAppPurchaseHandler(IInAppPurchaseHandler handler)
        {
            this.handler = handler;
            client.SetInAppPurchaseParams(this, handler.AndroidPublicKey);
        }

        void IInAppPurchaseListener.FireOnInAppPurchaseFinished(IInAppPurchaseResult result) { handler.OnInAppPurchaseFinished(result); }

        bool IInAppPurchaseListener.FireIsValidPurchase(string sku) => handler.IsValidPurchase(sku);
    }

    // The ad server and billing.
    class InterstitialClient : IGoogleMobileAdsInterstitialClient
    {
        static InterstitialClient shown;
        string adUnitId;
        bool loaded;
        IInAppPurchaseListener listener;

        public void CreateInterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

        public void LoadAd(AdRequest request) { loaded = true; }

        public bool IsLoaded() => loaded;

        public void ShowInterstitial()
        {
            if (loaded) {
                Console.WriteLine("Interstitial shown " + adUnitId);
                shown = this;
            }
        }

        public void DestroyInterstitial() { loaded = false; }

        public void SetInAppPurchaseParams(IInAppPurchaseListener listener, string androidPublicKey) { this.listener = listener; }

        // A purchase of sku on the interstitial last shown, made only by a test's own call: the
        // listener checks the SKU and, when it is valid, gets a result to finish. Null if refused.
        internal static PurchaseResult Purchase(string sku)
        {
            if (shown == null || !shown.listener.FireIsValidPurchase(sku)) {
                return null;
            }
            PurchaseResult result = new PurchaseResult { ProductId = sku };
            shown.listener.FireOnInAppPurchaseFinished(result);
            return result;
        }
    }

    class PurchaseResult : IInAppPurchaseResult
    {
        internal bool finished;

        public string ProductId { get; set; }

        public void FinishPurchase() { finished = true; }
    }
}
