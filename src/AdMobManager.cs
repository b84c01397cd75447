using System;
using UnityEngine;
using UnityEngine.Advertisements;
using GoogleMobileAds.Api;

/// <summary>
/// Shows the AdMob interstitial at level end, and the Unity Ads video that the watch-video buttons ask for.
/// </summary>
public class AdMobManager : MonoBehaviour {

	public static AdMobManager _AdMobInstance;
	public string interstitialID = "YOUR_ADMOB_INTERSTITIAL_ID";
	InterstitialAd interstitial;

	// Later copies destroy themselves, so only the first instance survives scene loads.
	void Awake()
	{
		if (_AdMobInstance != null) {
			Destroy (gameObject);
		} else {
			DontDestroyOnLoad (gameObject);
			_AdMobInstance = this;
			RequestInterstitial ();
		}
	}

	void Update()
	{
		// The watch-video buttons only raise these flags; the video is shown here.
		if (ShopPageBuy_ButtonClick.isUnityVideoAd) {
			ShopPageBuy_ButtonClick.isUnityVideoAd = false;
			PlayerPrefs.SetInt ("isShopVideo", 0);
			Advertisement.Show ("rewardedVideo", new ShowOptions { resultCallback = HandleVideoResult });
		}
	}

	// A finished video gives what a share gives: +1 "home" while issharepoppytime, else +100 coins.
	void HandleVideoResult(ShowResult result)
	{
		if (result == ShowResult.Finished) {
			if (LevelCompDiagHomeButtonClick.issharepoppytime) {
				PlayerPrefs.SetInt ("home", PlayerPrefs.GetInt ("home") + 1);
			} else {
				PlayerPrefs.SetInt ("coin", PlayerPrefs.GetInt ("coin") + 100);
			}
		}
	}

	void RequestInterstitial()
	{
		interstitial = new InterstitialAd (interstitialID);
		interstitial.OnAdFailedToLoad += (sender, message) => HandleInterstitialFailedToLoad (sender, new AdFailedToLoadEventArgs { Message = message });
		interstitial.OnAdClosed += HandleInterstitialClosed;
		interstitial.LoadAd (new AdRequest.Builder ().Build ());
	}

	public void showInterstitial()
	{
		if (interstitial != null && interstitial.IsLoaded ()) {
			interstitial.Show ();
		} else {
			RequestInterstitial ();
		}
	}

	public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		Debug.Log ("Interstitial failed to load: " + args.Message);
	}

	// A closed interstitial is replaced, so the next level end has one ready.
	public void HandleInterstitialClosed(object sender, EventArgs args)
	{
		interstitial.Destroy ();
		RequestInterstitial ();
	}
}
