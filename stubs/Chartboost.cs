// Stand-in for the Chartboost SDK (ChartboostSDK), not Chartboost itself: it serves no ads. It keeps
// the ads cached per location, logs the interstitial it shows and closes it at once, as a player would.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace ChartboostSDK
{
    public class CBLocation
    {
        public static readonly CBLocation Default = new CBLocation("Default");
        readonly string name;

        CBLocation(string name)
        {
            this.name = name;
        }

        public override string ToString()
        {
            return name;
        }
    }

    public class Chartboost
    {
        public static readonly HashSet<CBLocation> Interstitials = new HashSet<CBLocation>();
        public static readonly HashSet<CBLocation> RewardedVideos = new HashSet<CBLocation>();
        public static event Action<CBLocation> didCloseInterstitial;

        public static void CreateWithAppId(string appId, string appSignature)
        {
        }

        public static void setAutoCacheAds(bool autoCacheAds)
        {
        }

        public static void cacheInterstitial(CBLocation location)
        {
            Interstitials.Add(location);
        }

        public static void cacheRewardedVideo(CBLocation location)
        {
            RewardedVideos.Add(location);
        }

        public static bool hasInterstitial(CBLocation location)
        {
            return Interstitials.Contains(location);
        }

        public static void showInterstitial(CBLocation location)
        {
            if (!Interstitials.Remove(location))
                return;
            Debug.Log("Chartboost shows interstitial at " + location + ", closed");
            if (didCloseInterstitial != null)
                didCloseInterstitial(location);
        }
    }
}
