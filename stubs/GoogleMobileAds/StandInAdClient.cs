// Stand-in for the ad network: no network, every load answers at once with a blank ad, and what a
// device would show is written as a line.
using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    internal class StandInAdClient : IGoogleMobileAdsBannerClient, IGoogleMobileAdsInterstitialClient
    {
        private readonly IAdListener listener;
        private string ad;
        private bool loaded;

        public StandInAdClient(IAdListener listener) { this.listener = listener; }

        public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position) { ad = "banner " + adUnitId + " (" + adSize + ", " + position + ")"; }
        public void CreateInterstitialAd(string adUnitId) { ad = "interstitial " + adUnitId; }

        /// <summary>
        /// This stub ignores the request and reports a load at once, unlike the Google Mobile Ads
        /// SDK, which fetches over the network and can fail.
        /// </summary>
        public void LoadAd(AdRequest request)
        {
            loaded = true;
            listener.FireAdLoaded();
        }

        public void ShowBannerView() { Console.WriteLine("[ad] shown: " + ad); }
        public void HideBannerView() { Console.WriteLine("[ad] hidden: " + ad); }
        public void DestroyBannerView() { DestroyInterstitial(); }

        public bool IsLoaded() { return loaded; }

        public void ShowInterstitial()
        {
            if (!loaded) return;
            loaded = false;
            Console.WriteLine("[ad] shown: " + ad);
            listener.FireAdOpened();
        }

        public void DestroyInterstitial() { loaded = false; Console.WriteLine("[ad] destroyed: " + ad); }
    }
}
