using System.Linq;
using AppodealAds.Unity.Api;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void M6_links_open_their_pages_after_their_waits()
    {
        const string store = "https://play.google.com/store/apps/details?id=APP_ID_PLACEHOLDER";
        Add<link>("rateLink").Rate();
        Assert.Equal(new[] { store }, Host.Urls);

        var rate = Add<RateBtn>("rate");
        Tap(rate);
        Tap(Add<DravazaBtn>("developer"));
        Tap(Add<TwitterLike>("twitter"));
        Host.Run(0.8f);
        Assert.Single(Host.Urls);
        Assert.True(rate.hourglass.gameObject.activeSelf);

        Host.Run(0.3f);
        Assert.Equal(new[] { store, store, "http://www.gamemaker.example/", "https://twitter.com/ACCOUNT_PLACEHOLDER" }, Host.Urls);
        Assert.Equal(3, rate.tapSound.plays);
    }

    [Fact]
    public void M8_ad_manager_initialises_the_sdk_and_taps_show_loaded_ads()
    {
        Add<adManager>("adManager");
        var interstitial = Add<interstitial>("interstitial");
        Assert.True(Host.Click(interstitial.gameObject));
        Assert.Empty(Appodeal.shown);

        Host.Frame();
        Assert.Equal("YOUR_APPODEAL_APP_KEY", Appodeal.appKey);
        Tap(Add<banner>("banner"));
        Tap(interstitial);
        Tap(Add<rewarded>("rewarded"));
        Assert.Equal(new[] { Appodeal.BANNER_BOTTOM, Appodeal.INTERSTITIAL, Appodeal.REWARDED_VIDEO }, Appodeal.shown);
    }
}
