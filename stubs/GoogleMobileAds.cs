/*
 * Stand-in for the Google Mobile Ads SDK types beside the project's own files of that namespace
 * (GoogleMobileAds.Api): an ad loads at once when requested, unless the environment variable
 * NO_AD_FILL is 1 (no ad available); showing it prints and raises its opening, reward and closed
 * events.
 */
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message { get; set; }
    }

    public class CustomNativeEventArgs : EventArgs { }

    public class Reward : EventArgs
    {
        public string Type { get; set; }
        public double Amount { get; set; }
    }

    /// <summary>What both ad kinds share: a request loads at once unless no ad is available; a
    /// loaded ad is shown once.</summary>
    public abstract class Ad
    {
        protected string adUnitId;
        protected bool loaded;
        public event EventHandler<EventArgs> OnAdLoaded, OnAdOpening, OnAdClosed;

        protected void Load()
        {
            loaded = Environment.GetEnvironmentVariable("NO_AD_FILL") != "1";
            if (loaded) OnAdLoaded?.Invoke(this, EventArgs.Empty);
        }
        public bool IsLoaded() => loaded;
        protected void Show(string kind, Action whileOpen)
        {
            if (!loaded) return;
            loaded = false;
            Console.WriteLine("Ad: " + kind + " " + adUnitId + " shown");
            OnAdOpening?.Invoke(this, EventArgs.Empty);
            whileOpen?.Invoke();
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class InterstitialAd : Ad
    {
        public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }
        public void LoadAd(AdRequest request) => Load();
        public void Show() => Show("interstitial", null);
        public void Destroy() => loaded = false;
    }

    public class RewardBasedVideoAd : Ad
    {
        public static RewardBasedVideoAd Instance { get; } = new RewardBasedVideoAd();
        public event EventHandler<Reward> OnAdRewarded;

        public void LoadAd(AdRequest request, string adUnitId)
        {
            this.adUnitId = adUnitId;
            Load();
        }
        public void Show() => Show("rewarded video", () => OnAdRewarded?.Invoke(this, new Reward { Type = "coins", Amount = 1 }));
    }
}
