using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // This interface encapsulates a banner view.
    internal interface IBannerClient
    {
        /// <summary>
        /// Every method returns void. Loading, failure, opening, closing and leaving the app are
        /// reported only through these events. A banner is created with its ad unit, size and
        /// position before loading.
        /// </summary>
        event EventHandler<EventArgs> OnAdLoaded;
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        event EventHandler<EventArgs> OnAdOpening;
        event EventHandler<EventArgs> OnAdClosed;
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Creates a bannerview.
        void CreateBannerView(string adUnitId, AdSize adSize,
                              AdPosition position);

        // Loads an ad.
        void LoadAd(AdRequest request);

        // Shows the banner view on the screen.
        void ShowBannerView();

        // Hides the banner view from the screen.
        void HideBannerView();

        // Destroys the banner view.
        void DestroyBannerView();
    }
}
