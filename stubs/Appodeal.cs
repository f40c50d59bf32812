// Stand-in for the Appodeal ads SDK (AppodealAds.Unity.Api), not Appodeal itself: it serves no ads,
// it logs what it shows. What is loaded and what is showing are bit masks a test can read and set.
using AppodealAds.Unity.Common;
using UnityEngine;

namespace AppodealAds.Unity.Api
{
    public class Appodeal
    {
        public const int INTERSTITIAL = 1;
        public const int BANNER = 2;
        public const int BANNER_BOTTOM = 4;
        public const int REWARDED_VIDEO = 8;

        public static int Loaded;
        public static int Showing;
        static IRewardedVideoAdListener rewardedVideoListener;

        public static void disableLocationPermissionCheck()
        {
        }

        public static void disableNetwork(string network)
        {
        }

        public static void initialize(string appKey, int adTypes)
        {
            Loaded |= adTypes;
        }

        public static void setRewardedVideoCallbacks(IRewardedVideoAdListener listener)
        {
            rewardedVideoListener = listener;
        }

        public static bool isLoaded(int adType)
        {
            return (Loaded & adType) == adType;
        }

        public static void show(int adType)
        {
            if (adType == BANNER_BOTTOM)
                adType = BANNER;
            Debug.Log("Appodeal shows " + Name(adType));
            if (adType != REWARDED_VIDEO)
            {
                Showing |= adType;
            }
            else if (rewardedVideoListener != null)
            {
                // The video plays to its end; no reward is set on a dashboard here.
                rewardedVideoListener.onRewardedVideoShown();
                rewardedVideoListener.onRewardedVideoFinished(0, "");
                rewardedVideoListener.onRewardedVideoClosed(true);
            }
        }

        public static void hide(int adType)
        {
            Showing &= ~adType;
            Debug.Log("Appodeal hides " + Name(adType));
        }

        static string Name(int adType)
        {
            return adType == BANNER ? "banner" : adType == INTERSTITIAL ? "interstitial" : "rewarded video";
        }
    }
}
