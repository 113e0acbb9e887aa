/*
 * Starts the Appodeal SDK in Awake with interstitial, banner and rewarded formats, and offers
 * static show methods that other scripts call without holding a reference.
 */
using UnityEngine;
using AppodealAds.Unity.Api;

public class adManager : MonoBehaviour
{
    void Awake()
    {
        string appKey = "YOUR_APPODEAL_APP_KEY";
        // The flags are ORed so one initialize call registers all three formats.
        int adTypes = Appodeal.INTERSTITIAL | Appodeal.BANNER | Appodeal.REWARDED_VIDEO;
        Appodeal.setTesting(false); // true - testing mode, false - real mode
        Appodeal.disableWriteExternalStoragePermissionCheck();
        Appodeal.disableLocationPermissionCheck();
        Appodeal.initialize(appKey, adTypes);
    }

    public static void ShowIntersitial()
    {
        
        // If the ad isn't loaded yet, the call just returns without retrying.
        if (Appodeal.isLoaded(Appodeal.INTERSTITIAL))
        {
            Appodeal.show(Appodeal.INTERSTITIAL);
        }
    }

    public static void ShowRewarded()
    {
        if (Appodeal.isLoaded(Appodeal.REWARDED_VIDEO))
        {
            Appodeal.show(Appodeal.REWARDED_VIDEO);
        }
    }
   public static void ShowBanner()
    {

        if (Appodeal.isLoaded(Appodeal.BANNER_BOTTOM))
        {
            Appodeal.show(Appodeal.BANNER_BOTTOM);
        }

    }
}
