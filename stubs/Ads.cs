// Stand-ins for the ad services (AdMob, Unity Ads, Heyzap, StartApp), not the services: an ad loads
// at once and stays ready until shown; showing one prints a line and needs a new load. A rewarded
// video is watched to the end. A banner prints when shown, and when one shown under its tag is
// removed.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace admob
{
    /// <summary>
    /// Width and height are ignored here.
    /// </summary>
    public class AdSize
    {
        public AdSize(int width, int height)
        {
        }
    }

    public static class AdPosition
    {
        public const int MIDDLE_LEFT = 0;
    }

    public static class AdmobEvent
    {
        public const string onRewarded = "onRewarded";
    }

    public class Admob
    {
        static readonly Admob instance = new Admob();
        readonly HashSet<string> banners = new();
        bool interstitial, rewardedVideo;

        public event Action<string, string> rewardedVideoEventHandler;

        public static Admob Instance() => instance;

        public void initAdmob(string bannerUnit, string interstitialUnit)
        {
        }

        public void loadInterstitial() => interstitial = true;

        public bool isInterstitialReady() => interstitial;

        public void showInterstitial()
        {
            if (!interstitial) return;
            interstitial = false;
            Engine.Say("ad: admob interstitial");
        }

        public void loadRewardedVideo(string unit) => rewardedVideo = true;

        public bool isRewardedVideoReady() => rewardedVideo;

        public void showRewardedVideo()
        {
            if (!rewardedVideo) return;
            rewardedVideo = false;
            Engine.Say("ad: admob rewarded video");
            rewardedVideoEventHandler?.Invoke(AdmobEvent.onRewarded, "");
        }

        public void showNativeBannerRelative(AdSize size, int position, int offset, string unit, string tag)
        {
            banners.Add(tag);
            Engine.Say("banner shown: " + tag);
        }

        public void removeNativeBanner(string tag)
        {
            if (banners.Remove(tag)) Engine.Say("banner removed: " + tag);
        }
    }
}

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Failed,
        Skipped,
        Finished
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        static bool ready;

        /// <summary>
        /// Every placement is ready as soon as Initialize is called, whereas Unity Ads fetches its
        /// ads in the background after initializing.
        /// </summary>
        public static void Initialize(string gameId) => ready = true;

        public static bool IsReady() => ready;

        /// <summary>
        /// The placement is ignored: one flag stands for every placement, where Unity Ads reports
        /// readiness per placement.
        /// </summary>
        public static bool IsReady(string placement) => ready;

        public static void Show() => Show("video", null);

        public static void Show(string placement, ShowOptions options)
        {
            if (!ready) return;
            ready = false;
            Engine.Say("ad: unity ads " + placement);
            // Skipped and Failed, which Unity Ads can also report, never reach the callback here.
            options?.resultCallback?.Invoke(ShowResult.Finished);
        }
    }
}

namespace Heyzap
{
    public static class HeyzapAds
    {
        public const int FLAG_NO_OPTIONS = 0;

        public static void start(string publisherId, int flags)
        {
        }
    }

    public static class HZInterstitialAd
    {
        static bool available;

        public static void fetch() => available = true;

        public static bool isAvailable() => available;

        public static void show()
        {
            if (!available) return;
            available = false;
            Engine.Say("ad: heyzap interstitial");
        }
    }
}

namespace StartApp
{
    public static class StartAppWrapper
    {
        static bool loaded;

        public static void init()
        {
        }

        public static void loadAd() => loaded = true;

        public static void showAd()
        {
            if (!loaded) return;
            loaded = false;
            Engine.Say("ad: startapp interstitial");
        }
    }
}
