// Stand-in for the Google Mobile Ads SDK (an ad service, not rebuilt): a request loads on the next
// frame, and showing an ad raises the SDK's events at once: opened (and started), rewarded, closed.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public enum AdPosition { Bottom }

    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();
    }

    public class AdRequest
    {
        public const string TestDeviceSimulator = "SIMULATOR";

        public class Builder
        {
            public Builder AddTestDevice(string deviceId) => this;
            public Builder AddKeyword(string keyword) => this;
            public AdRequest Build() => new AdRequest();
        }
    }

    public class Reward : EventArgs
    {
        public string Type { get; set; }
        public double Amount { get; set; }
    }

    /// <summary>What the three ad formats share: loading on the next frame and the common events.</summary>
    public abstract class StandInAd
    {
        protected readonly string adUnitId;
        protected bool loaded;
        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdOpening;
        public event EventHandler<EventArgs> OnAdClosed;
        public event EventHandler<EventArgs> OnAdLeavingApplication;

        protected StandInAd(string adUnitId) { this.adUnitId = adUnitId; }

        protected void Load()
        {
            PlayerLoop.OnNextFrame(() =>
            {
                loaded = true;
                OnAdLoaded?.Invoke(this, EventArgs.Empty);
            });
        }

        protected void Opened() { loaded = false; OnAdOpening?.Invoke(this, EventArgs.Empty); }
        protected void Closed() => OnAdClosed?.Invoke(this, EventArgs.Empty);
        public bool IsLoaded() => loaded;
    }

    public class BannerView : StandInAd
    {
        public BannerView(string adUnitId, AdSize size, AdPosition position) : base(adUnitId) { }
        public void LoadAd(AdRequest request) => Load();
        public void Show() => Debug.Log("Ad banner shown");
        public void Hide() => Debug.Log("Ad banner hidden");
        public void Destroy() { }
    }

    public class InterstitialAd : StandInAd
    {
        public InterstitialAd(string adUnitId) : base(adUnitId) { }
        public void LoadAd(AdRequest request) => Load();
        public void Destroy() { }
        public void Show()
        {
            if (!loaded) return;
            Debug.Log("Ad interstitial shown");
            Opened();
            Closed();
        }
    }

    public class RewardBasedVideoAd : StandInAd
    {
        static RewardBasedVideoAd instance;
        static int generation = -1;
        public event EventHandler<EventArgs> OnAdStarted;
        public event EventHandler<Reward> OnAdRewarded;

        RewardBasedVideoAd() : base("") { }

        /// <summary>The SDK's singleton; a fresh one after the frame loop is reset (a test's new phone).</summary>
        public static RewardBasedVideoAd Instance
        {
            get
            {
                if (instance == null || generation != PlayerLoop.Generation) { instance = new RewardBasedVideoAd(); generation = PlayerLoop.Generation; }
                return instance;
            }
        }

        public void LoadAd(AdRequest request, string adUnitId) => Load();
        public void Show()
        {
            if (!loaded) return;
            Debug.Log("Ad rewarded video shown");
            Opened();
            OnAdStarted?.Invoke(this, EventArgs.Empty);
            OnAdRewarded?.Invoke(this, new Reward { Type = "coins", Amount = 1 });
            Closed();
        }
    }
}

namespace GoogleMobileAds
{
    /// <summary>The SDK's root namespace, which the scripts import; nothing in it is called.</summary>
    internal static class Namespace { }
}
