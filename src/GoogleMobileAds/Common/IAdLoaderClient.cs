/*
 * Internal contract for an ad loader: LoadAd takes an AdRequest, and outcomes arrive through a
 * failure event or a custom native template event.
 */
namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;
    using System;

    internal interface IAdLoaderClient
    {
        // Events
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        // Methods
        void LoadAd(AdRequest request);
    }
}
