/*
 * Internal contract for a native express ad view: Create sets the unit id, size and position,
 * LoadAd requests content, and Show, Hide and Destroy control the view. Five events report
 * loading, failure, opening, closing and leaving the application.
 */
namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;
    using System;

    internal interface INativeExpressAdClient
    {
        event EventHandler<EventArgs> OnAdClosed;
        event EventHandler<EventArgs> OnAdLeavingApplication;
        event EventHandler<EventArgs> OnAdLoaded;
        event EventHandler<EventArgs> OnAdOpening;
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Methods
        void CreateNativeExpressAdView(string adUnitId, AdSize adSize, AdPosition position);
        void LoadAd(AdRequest request);
        void ShowNativeExpressAdView();
        void HideNativeExpressAdView();
        void DestroyNativeExpressAdView();
    }
}
