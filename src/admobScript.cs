using UnityEngine;
using System;
using GoogleMobileAds;
using GoogleMobileAds.Api;
using UnityEngine.UI; 

/// <summary>
/// Holds one banner and one interstitial for the lifetime of this component; both are created and
/// start loading in Start, so the Show and Hide calls below assume Start has already run.
/// </summary>
public class admobScript : MonoBehaviour {
	public GameObject puntaje;
    private BannerView bannerView;
    private InterstitialAd interstitial;

    public admobScript() {
	}

	// Use this for initialization
	void Start () {

		// The banner is requested before the interstitial, and each starts its load right away, so
		// both ads may arrive while the game is already running.
		this.RequestBanner();        
		this.RequestInterstitial();

	}

    private void RequestBanner() {
		// Banner ad unit identifier in the usual publisher/unit form used by Google Mobile Ads.
		string adUnit = "ca-app-pub-XXXXXXXXXXXXXXXX/BANNER_AD_UNIT_ID";

        // Create a smart banner at the top of the screen.
        this.bannerView = new BannerView(adUnit, AdSize.SmartBanner, AdPosition.Top);
        // Register for ad events.
        this.bannerView.AdLoaded += this.HandleAdLoaded;
        // Every handler below only prints to the log; none retries, so a failed load leaves that
        // ad unloaded until a new request is made.
        this.bannerView.AdFailedToLoad += this.HandleAdFailedToLoad;
        this.bannerView.AdOpened += this.HandleAdOpened;
        this.bannerView.AdClosing += this.HandleAdClosing;
        this.bannerView.AdClosed += this.HandleAdClosed;
        this.bannerView.AdLeftApplication += this.HandleAdLeftApplication;
        // Load a banner ad.
        this.bannerView.LoadAd(this.createAdRequest());
    }

    private void RequestInterstitial() {
		// Interstitial ad unit identifier, kept separate from the banner unit.
		string adUnit = "ca-app-pub-XXXXXXXXXXXXXXXX/INTERSTITIAL_AD_UNIT_ID";
		
        // Create an interstitial.
        this.interstitial = new InterstitialAd(adUnit);
        // Register for ad events.
        this.interstitial.AdLoaded += this.HandleInterstitialLoaded;
        // Same handler set as the banner, wired to the interstitial's own events.
        this.interstitial.AdFailedToLoad += this.HandleInterstitialFailedToLoad;
        this.interstitial.AdOpened += this.HandleInterstitialOpened;
        this.interstitial.AdClosing += this.HandleInterstitialClosing;
        this.interstitial.AdClosed += this.HandleInterstitialClosed;
        this.interstitial.AdLeftApplication += this.HandleInterstitialLeftApplication;
        // Load an interstitial ad.
        this.interstitial.LoadAd(this.createAdRequest());
    }
    

    // Returns an ad request with custom ad targeting.
    private AdRequest createAdRequest() {
        // Both ads share this targeting, so changing a keyword, gender, birthday or extra here
        // changes every request.
        return new AdRequest.Builder()
            .AddKeyword("game")
            .SetGender(Gender.Male)
            .SetBirthday(new DateTime(1985, 1, 1))
            .TagForChildDirectedTreatment(false)
            .AddExtra("color_bg", "9B30FF")
            .Build();
    }

    /// <summary>
    /// Showing is skipped, not queued, when no ad is loaded yet; the caller gets no signal beyond
    /// the log line.
    /// </summary>
    public void ShowInterstitial() {
        if (this.interstitial.IsLoaded()) {
            this.interstitial.Show();
        } else {
            print("Interstitial is not ready yet.");
        }
    }

    /// <summary>
    /// Throws if called before Start has created the banner.
    /// </summary>
    public void ShowBanner() {
        this.bannerView.Show();        
    }

    public void HideBanner(){
        this.bannerView.Hide();
    }

    // Destroys both ads with this component, so a reloaded scene does not pile up banners.
    void OnDestroy() {
        this.bannerView.Destroy();
        this.interstitial.Destroy();
    }

    // Called when an ad request has successfully loaded.
    public void HandleAdLoaded(object sender, EventArgs args) {        
        print("HandleAdLoaded event received.");
        
    }

    // Called when an ad request failed to load.
    public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args) {
        print("HandleFailedToReceiveAd event received with message: " + args.Message);
        
    }

    // Called when an ad is clicked.
    public void HandleAdOpened(object sender, EventArgs args) {
        print("HandleAdOpened event received");
    }

    /// <summary>
    /// Runs just before the ad closes, ahead of HandleAdClosed.
    /// </summary>
    void HandleAdClosing(object sender, EventArgs args) {
        print("HandleAdClosing event received");
    }

    // Called when the user is about to return to the application.
    public void HandleAdClosed(object sender, EventArgs args) {
       
        print("HandleAdClosed event received");
    }

    // Called when the ad click caused the user to leave the application.
    public void HandleAdLeftApplication(object sender, EventArgs args) {
        print("HandleAdLeftApplication event received");
    }

    // Called when an interstitial ad request has successfully loaded.
    public void HandleInterstitialLoaded(object sender, EventArgs args) {
        print("HandleInterstitialLoaded event received.");
        
    }

    // Called when an interstitial ad request failed to load.
    public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args) {
        print("HandleInterstitialFailedToLoad event received with message: " + args.Message);
        
    }

    // Called when an interstitial ad is clicked.
    public void HandleInterstitialOpened(object sender, EventArgs args) {
        print("HandleInterstitialOpened event received");
    }

    void HandleInterstitialClosing(object sender, EventArgs args) {
        print("HandleInterstitialClosing event received");
    }

    // Called when the interstitial ad is closed.
    public void HandleInterstitialClosed(object sender, EventArgs args) {
        print("HandleInterstitialClosed event received");
    }

    // Called when the ad click caused the user to leave the application.
    public void HandleInterstitialLeftApplication(object sender, EventArgs args) {
        print("HandleInterstitialLeftApplication event received");
    }

}
