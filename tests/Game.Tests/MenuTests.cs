using System;
using System.IO;
using System.Linq;
using AppodealAds.Unity.Api;
using UnityEngine;
using UnityEngine.UI;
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

    [Fact]
    public void M2_the_menu_language_button_relabels_the_menu_and_reaches_room1()
    {
        var main = Obj("LanguageMain", "English");
        var labels = Add<languageChange>("LanguageMain", new { language = main });
        Obj("englishUK");
        var button = Add<languageMainClicked>("languageBtn");
        Host.Frame();
        Assert.Equal(Line(127), labels.playText.text);

        Tap(button);
        Assert.Equal("French", main.tag);
        Host.Frame();
        Assert.Equal(new[] { Line(127, "French"), Line(128, "French"), Line(154, "French") },
            new[] { labels.playText.text, labels.settingsText.text, labels.shareText.text });

        Obj("Room1Items");
        var room = Obj("Language", "English");
        var frenchFlag = Obj("roomFrench", active: false);
        Add<languageChange>("Language", new { language = room });
        Add<languageInitialize>("Language", new { language = room, french = frenchFlag });
        Host.Run(0.1f);
        Assert.Equal("French", room.tag);
        Assert.True(frenchFlag.activeSelf);
        Assert.Null(GameObject.Find("LanguageMain"));
        Assert.Equal("French", languageChange.TextFile.name);
    }

    [Fact]
    public void Language_files_have_the_same_166_lines_none_empty()
    {
        foreach (var name in new[] { "English", "French", "Japanese", "Mandarin", "Russian", "Spanish" })
        {
            var text = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Resources", name + ".txt"));
            Assert.DoesNotContain('\r', text);
            var lines = text.Split('\n');
            Assert.Equal(166, lines.Length);
            Assert.All(lines, l => Assert.False(string.IsNullOrWhiteSpace(l), name));
        }
    }
}
