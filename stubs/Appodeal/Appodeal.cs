// Plain stand-in for the Appodeal ad library (not the library), written for this project from what
// its scripts call. Ad types are bits of a mask; initialize makes them loaded, and showing a rewarded
// video calls the registered listener as a watched video would.
using System.Collections.Generic;
using AppodealAds.Unity.Common;
using UnityEngine;

namespace AppodealAds.Unity.Common
{
    public interface IRewardedVideoAdListener
    {
        void onRewardedVideoLoaded();
        void onRewardedVideoFailedToLoad();
        void onRewardedVideoShown();
        void onRewardedVideoFinished(int amount, string name);
        void onRewardedVideoClosed();
    }
}

namespace AppodealAds.Unity.Api
{
    public static class Appodeal
    {
        public const int INTERSTITIAL = 1;
        public const int REWARDED_VIDEO = 2;

        static int loaded;
        static IRewardedVideoAdListener listener;
        public static int noFill;   // stand-in only: a test's ad types that never load
        public static readonly List<int> shown = new List<int>();   // stand-in only: each ad shown

        static Appodeal() { Host.resetting += () => { loaded = 0; noFill = 0; listener = null; shown.Clear(); }; }

        public static void initialize(string appKey, int adTypes) { loaded |= adTypes & ~noFill; }
        public static void disableLocationPermissionCheck() { }
        public static void setRewardedVideoCallbacks(IRewardedVideoAdListener rewardedVideoListener) { listener = rewardedVideoListener; }
        public static bool isLoaded(int adTypes) { return adTypes != 0 && (loaded & adTypes) == adTypes; }

        public static bool show(int adTypes)
        {
            if (!isLoaded(adTypes)) return false;
            shown.Add(adTypes);
            if ((adTypes & REWARDED_VIDEO) != 0 && listener != null)
            {
                listener.onRewardedVideoShown();
                listener.onRewardedVideoFinished(1, "reward");
                listener.onRewardedVideoClosed();
            }
            return true;
        }
    }
}
