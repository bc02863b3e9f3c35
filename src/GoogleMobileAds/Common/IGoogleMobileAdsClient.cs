using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Describes the client object for banners.
    /// </summary>
    internal interface IGoogleMobileAdsBannerClient
    {
        /// <summary>
        /// Create the banner object with specified ad unit ID, AdSize and position.
        /// </summary>
        /// <param name="adUnitId">Ad unit ID.</param>
        /// <param name="adSize">AdSize.</param>
        /// <param name="position">AdPosition.</param>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// Load the specified ad.
        /// </summary>
        /// <param name="request">CreateBannerView ad request.</param>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Displays the banner.
        /// </summary>
        void ShowBannerView();

        /// <summary>
        /// Hides the banner from view.
        /// </summary>
        void HideBannerView();

        /// <summary>
        /// Destroys the banner.
        /// </summary>
        void DestroyBannerView();
    }

    /// <summary>
    /// Represents the client object for interstitials.
    /// </summary>
    internal interface IGoogleMobileAdsInterstitialClient
    {
        /// <summary>
        /// Create the interstitial object with specified ad unit ID.
        /// </summary>
        /// <param name="adUnitId">Ad unit ID.</param>
        void CreateInterstitialAd(string adUnitId); 

        /// <summary>
        /// Load the specified ad.
        /// </summary>
        /// <param name="request">CreateBannerView ad request.</param>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Whether ad is loaded and ready to be displayed.
        /// </summary>
        /// <returns><c>true</c>, if ad loaded, <c>false</c> otherwise.</returns>
        bool IsLoaded();

        /// <summary>
        /// Display the interstitial ad.
        /// </summary>
        void ShowInterstitial();

        /// <summary>
        /// Destroys the interstitial ad.
        /// </summary>
        void DestroyInterstitial();
    }
}
