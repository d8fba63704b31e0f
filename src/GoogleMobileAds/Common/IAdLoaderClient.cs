using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // This interface encapsulates a native ad loader base class.
    internal interface IAdLoaderClient
    {
        /// <summary>
        /// LoadAd returns nothing, so outcomes arrive only through these events.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;
        void LoadAd(AdRequest request);
    }
}
