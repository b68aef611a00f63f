/*
 * Requests an interstitial with an in-app purchase handler when the behaviour starts; a press
 * shows it if loaded and otherwise requests a fresh one, so a press never waits for loading.
 */
using GoogleMobileAds.Api;
using UnityEngine;

public class GoogleMobileAdsDemoScript : MonoBehaviour {
	InterstitialAd interstitial;

	public static string OutputMessage {
		set { Debug.Log(value); }
	}

	void Start () {
		RequestInterstitial();
	}

	void RequestInterstitial () {
		interstitial = new InterstitialAd("ca-app-pub-3940256099942544/1033173712");
		interstitial.SetInAppPurchaseHandler(new GoogleMobileAdsDemoHandler());
		interstitial.LoadAd(new AdRequest.Builder().Build());
	}

	public void PressForInterstitial () {
		if (interstitial.IsLoaded()) {
			interstitial.Show();
		} else {
			RequestInterstitial();
		}
	}
}
