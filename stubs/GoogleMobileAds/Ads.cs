// Stand-in for the mobile ads SDK (GoogleMobileAds.Api): a loaded ad stays loaded until it is
// shown; showing raises the ad's events in order; a banner or interstitial shown writes one
// console line.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public Builder AddTestDevice(string deviceId)
            {
                return this;
            }

            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public enum AdPosition
    {
        Top,
        Bottom
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message { get; set; }
    }

    public class Reward : EventArgs
    {
        public string Type { get; set; }
        public double Amount { get; set; }
    }

    public class CustomNativeEventArgs : EventArgs
    {
    }

    public static class MobileAds
    {
        /// <summary>
        /// Does nothing here; the SDK's Initialize sets the SDK up with the app id.
        /// </summary>
        public static void Initialize(string appId)
        {
        }
    }

    /// <summary>What the rewarded video and the interstitial share: loading, and the events around showing.</summary>
    public abstract class FullScreenAd
    {
        private bool loaded;

        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdOpening;
        public event EventHandler<EventArgs> OnAdClosed;
        public event EventHandler<EventArgs> OnAdLeavingApplication;

        /// <summary>
        /// Loading succeeds at once and raises OnAdLoaded inside the LoadAd call, so
        /// OnAdFailedToLoad is never raised here. The SDK loads over the network and reports
        /// success or failure later.
        /// </summary>
        protected void Load()
        {
            loaded = true;
            OnAdLoaded?.Invoke(this, EventArgs.Empty);
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        /// <summary>A loaded ad opens, plays, closes and is no longer loaded.</summary>
        public void Show()
        {
            if (loaded)
            {
                loaded = false;
                OnAdOpening?.Invoke(this, EventArgs.Empty);
                Play();
                OnAdClosed?.Invoke(this, EventArgs.Empty);
            }
        }

        protected abstract void Play();
    }

    public class RewardBasedVideoAd : FullScreenAd
    {
        public static readonly RewardBasedVideoAd Instance = new RewardBasedVideoAd();

        public event EventHandler<EventArgs> OnAdStarted;
        public event EventHandler<Reward> OnAdRewarded;

        public void LoadAd(AdRequest request, string adUnitId)
        {
            Load();
        }

        /// <summary>The unit's reward is 10 coins.</summary>
        protected override void Play()
        {
            OnAdStarted?.Invoke(this, EventArgs.Empty);
            OnAdRewarded?.Invoke(this, new Reward { Type = "coins", Amount = 10 });
        }
    }

    public class InterstitialAd : FullScreenAd
    {
        private readonly string adUnitId;

        public InterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            Load();
        }

        protected override void Play()
        {
            Debug.Log("Ads: interstitial " + adUnitId + " shown");
        }
    }

    public class BannerView
    {
        private readonly string adUnitId;
        private readonly AdPosition position;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.adUnitId = adUnitId;
            this.position = position;
        }

        /// <summary>
        /// Only logs; nothing is fetched or drawn, unlike the SDK's banner.
        /// </summary>
        public void LoadAd(AdRequest request)
        {
            Debug.Log("Ads: banner " + adUnitId + " shown at the " + position.ToString().ToLowerInvariant());
        }

        public void Destroy()
        {
            Debug.Log("Ads: banner " + adUnitId + " removed");
        }
    }
}
