/*
 * Internal contract for a platform banner: CreateBannerView sets it up with a unit id, size and
 * position, LoadAd requests content, and Show, Hide and Destroy control the view. Five events
 * report loading, failure, opening, closing and leaving the application.
 */
namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;
    using System;

    internal interface IBannerClient
    {
        // Events
        event EventHandler<EventArgs> OnAdClosed;
        event EventHandler<EventArgs> OnAdLeavingApplication;
        event EventHandler<EventArgs> OnAdLoaded;
        event EventHandler<EventArgs> OnAdOpening;
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Methods
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);
        void LoadAd(AdRequest request);
        void ShowBannerView();
        void HideBannerView();
        void DestroyBannerView();
    }
}
