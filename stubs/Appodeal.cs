// Stand-in for the Appodeal ad SDK (AppodealAds.Unity.Api). No network and no ad: initialize
// counts the asked types as loaded at once, and show records and prints the ad. Nothing pays,
// rewards or unlocks anything.
using System;
using System.Collections.Generic;

namespace AppodealAds.Unity.Api
{
    public class Appodeal
    {
        public const int INTERSTITIAL = 1, BANNER = 2, BANNER_BOTTOM = 4, REWARDED_VIDEO = 8;

        /// <summary>Stand-in records: the settings made, the key, the types loaded and the ads shown.</summary>
        public static readonly List<string> settings = new List<string>();
        public static string appKey;
        public static int loadedTypes;
        public static readonly List<int> shown = new List<int>();

        public static void setTesting(bool test) => settings.Add("testing=" + test);
        public static void disableWriteExternalStoragePermissionCheck() => settings.Add("no storage check");
        public static void disableLocationPermissionCheck() => settings.Add("no location check");

        public static void initialize(string appKey, int adTypes)
        {
            Appodeal.appKey = appKey;
            loadedTypes |= adTypes | ((adTypes & BANNER) != 0 ? BANNER_BOTTOM : 0);
        }

        public static bool isLoaded(int adTypes) => (loadedTypes & adTypes) == adTypes;

        public static bool show(int adTypes)
        {
            if (!isLoaded(adTypes)) return false;
            shown.Add(adTypes);
            Console.WriteLine("Ad shown: " + (adTypes == INTERSTITIAL ? "interstitial" : adTypes == REWARDED_VIDEO ? "rewarded video" : "banner"));
            return true;
        }

        internal static void Reset()
        {
            settings.Clear();
            appKey = null;
            loadedTypes = 0;
            shown.Clear();
        }
    }
}
