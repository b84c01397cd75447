// Stand-in for the Google Mobile Ads plug-in (namespace GoogleMobileAds.Api): AdRequest and InterstitialAd.
// A requested interstitial is always loaded; a shown one is reported to the host. The plug-in's
// AdFailedToLoadEventArgs is carried by the project itself (src/GoogleMobileAds/Api), which this assembly
// cannot see, so a failed load hands its message text to OnAdFailedToLoad instead.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class InterstitialAd
    {
        bool loaded;

        public event EventHandler<EventArgs> OnAdLoaded;
        public event Action<object, string> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdClosed;

        public InterstitialAd(string adUnitId)
        {
        }

        public void LoadAd(AdRequest request)
        {
            if (request == null)
            {
                if (OnAdFailedToLoad != null) OnAdFailedToLoad(this, "No ad request");
                return;
            }
            loaded = true;
            if (OnAdLoaded != null) OnAdLoaded(this, EventArgs.Empty);
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void Show()
        {
            if (!loaded) return;
            loaded = false;
            if (EngineHost.Report != null) EngineHost.Report("ad: interstitial shown");
            if (OnAdClosed != null) OnAdClosed(this, EventArgs.Empty);
        }

        public void Destroy()
        {
            loaded = false;
        }
    }
}
