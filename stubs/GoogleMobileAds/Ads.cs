// Stand-in for the rest of the Google Mobile Ads plug-in and its ad service: no ad is fetched.
// A banner prints where it is shown and when it goes; an interstitial loads at once and prints
// when it is shown.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() { return new AdRequest(); }
        }
    }

    public class BannerView
    {
        readonly AdPosition position;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position) { this.position = position; }

        public void LoadAd(AdRequest request) { Debug.Log("Ads: banner shown at " + position); }

        public void Destroy() { Debug.Log("Ads: banner gone"); }
    }

    public class InterstitialAd
    {
        bool loaded;

        public InterstitialAd(string adUnitId) { }

        public void LoadAd(AdRequest request) { loaded = true; }

        public bool IsLoaded() { return loaded; }

        public void Show() { Debug.Log("Ads: interstitial shown"); }
    }

    // Named only by the plug-in's own IBannerClient: a declaration.
    public class AdFailedToLoadEventArgs : EventArgs { }
}
