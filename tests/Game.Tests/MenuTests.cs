/*
 * Drives the main-menu behaviours through the test host's simulated frames, taps and time, and
 * checks what they produce: opened URLs, ad SDK calls, label text, scene loads, music state,
 * tutorial panels, quit requests and Android share calls. Each test builds its own objects with
 * Add and Obj. It then advances time with Host.Run or Host.Frame, so delayed routines and
 * per-frame updates run before the assertions. Several delays are bracketed by two Run calls, one
 * just short of the expected wait and one just past it. This pins both that the action has not
 * happened early and that it has happened by then.
 */
using System;
using System.IO;
using System.Linq;
using AppodealAds.Unity.Api;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
    /// <summary>
    /// Rate on the link component opens the store page at once. The three button taps are delayed,
    /// so at 0.8 s the list still holds that one URL while the rate button's hourglass is showing.
    /// By 1.1 s it holds four URLs in tap order: store, store, developer page, twitter page.
    /// </summary>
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
        // Wait 0.8 s in total: no button delay has elapsed yet.
        Host.Run(0.8f);
        Assert.Single(Host.Urls);
        Assert.True(rate.hourglass.gameObject.activeSelf);

        // The total is now 1.1 s, past every button's wait. The test expects three plays on the
        // rate button's tap sound, one for each tapped button.
        Host.Run(0.3f);
        Assert.Equal(new[] { store, store, "http://www.gamemaker.example/", "https://twitter.com/ACCOUNT_PLACEHOLDER" }, Host.Urls);
        Assert.Equal(3, rate.tapSound.plays);
    }

    /// <summary>
    /// Before any frame has run, the interstitial accepts the click (Click returns true) but
    /// nothing is shown, so the test expects the SDK to be set up only once a frame has run. After
    /// Host.Frame the app key is set, and each tap adds its ad type to Appodeal.shown in tap order.
    /// </summary>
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

        // The second half builds Room1. Within 0.1 s, languageInitialize is expected to do four
        // things: carry French onto the room's Language tag, show the roomFrench flag, remove
        // LanguageMain, and leave the static languageChange.TextFile on the French file.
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

    /// <summary>
    /// Every language file must split into exactly 166 lines with no carriage returns and no blank
    /// entry, since other tests compare labels against fixed line numbers. Splitting on '\n' also
    /// means a trailing newline would yield an empty 167th entry, which both checks reject.
    /// </summary>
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

    /// <summary>
    /// Play is expected to load scene index 1, which is Room1 because the scenes are registered in
    /// this order. The load happens about 3 s after the tap: nothing is loaded at 2.9 s and Room1
    /// is loaded at 3.1 s.
    /// </summary>
    [Fact]
    public void M1_play_fades_then_loads_room1_keeping_four_objects()
    {
        Host.AddScene("Menu", () => { });
        Host.AddScene("Room1", () => new GameObject("Room1Items"));
        var menuItem = Obj("Settings");
        var play = Add<loadscene>("Play", new { nextSceneIndex = 1 });
        Tap(play);
        // During the fade, Play no longer accepts clicks, which blocks a second load from a double
        // tap.
        Assert.Equal("fadeMain", play.fade.state);
        Assert.False(Host.Click(play.gameObject));
        Host.Run(2.9f);
        Assert.Empty(Host.Scenes);

        Host.Run(0.2f);
        Assert.Equal(new[] { "Room1" }, Host.Scenes);
        Assert.NotNull(GameObject.Find("Room1Items"));
        // The load keeps the four objects loadscene refers to and destroys the other menu objects,
        // Play included; a destroyed Unity object tests as false. Running a further 4 s loads
        // nothing more.
        Assert.True(play.audioScript && play.mainCamera && play.language && play.admanager);
        Assert.False(menuItem || play);
        Host.Run(4);
        Assert.Equal(new[] { "Room1" }, Host.Scenes);
    }

    /// <summary>
    /// The music object tagged AudioBG starts playing. The icons form a cycle: full pauses the
    /// music and shows mute, mute resumes at volume 0.4 and shows low, and low restores volume 1
    /// and shows full again.
    /// </summary>
    [Fact]
    public void M3_settings_cycle_the_music_icon_and_the_slider_sets_the_volume()
    {
        var music = Add<AudioSource>("audioMain", tag: "AudioBG");
        music.Play();
        var play = Obj("_playBtn");
        var slider = Add<Slider>("slider");
        Add<bgvolumeControl>("sliderCanvas", new { bgVolume = slider }, active: false);
        var open = Add<settings>("Settings", new { _settingsBtn = Obj("Settings") });
        var full = Add<AudioFull>("audioFull");
        var mute = Add<AudioMute>("audioMute", active: false);
        var low = Add<AudioLow>("audionONLow", active: false);
        Host.Frame();
        // Opening settings shows the settings menu and the slider canvas, which starts inactive,
        // and hides Play and the settings button itself.
        Tap(open);
        Assert.True(open._settingsMenu.activeSelf && open.sliderCanvas.activeSelf);
        Assert.False(play.activeSelf || open.gameObject.activeSelf);

        Tap(full);
        Assert.True(music.paused && mute.gameObject.activeSelf);
        Assert.False(full.gameObject.activeSelf);
        Assert.True(Host.Click(mute.gameObject));
        Assert.True(music.isPlaying && low.gameObject.activeSelf);
        Assert.Equal(0.4f, music.volume);
        Host.Frame();
        Assert.True(Host.Click(low.gameObject));
        Assert.True(full.gameObject.activeSelf);
        Assert.Equal(1f, music.volume);

        // After a frame the menu slider's value becomes the music volume (0.3).
        slider.value = 0.3f;
        Host.Frame();
        Assert.Equal(0.3f, music.volume);
        // A separate in-game slider on room1MusicManager also drives the same AudioBG source; 0.1
        // s is enough for its 0.6 to be applied.
        Add<room1MusicManager>("gameSlider", new { bgVolume = Add<Slider>("gameSlider") }).bgVolume.value = 0.6f;
        Host.Run(0.1f);
        Assert.Equal(0.6f, music.volume);
    }

    [Fact]
    public void M4_the_tutorial_shows_each_topic_and_exits_to_the_menu()
    {
        Menu();
        var menu = new[] { "languages", "languageBtn", "quitBtn", "slider", "settings" }.Select(n => Obj(n)).ToArray();
        var tutorial = Obj("tutorial", active: false);
        var open = Add<tutorialBtn>("tutorialBtn");
        Tap(open);
        Assert.Equal(new[] { Line(148), Line(149) }, new[] { open.txtTutorial.text, open.txtExit.text });
        Assert.True(tutorial.activeSelf);
        Assert.All(menu, m => Assert.False(m.activeSelf));

        // Each topic pairs its panel name, the line of its heading (the description is on the next
        // line) and its button, which sits under the tutorial root.
        var topics = new (string panel, int line, MonoBehaviour button)[]
        {
            ("_clues", 134, Add<clues>("cluesBtn", parent: tutorial)), ("_goal", 136, Add<Goal>("goalBtn", parent: tutorial)),
            ("_hint", 138, Add<hint>("hintBtn", parent: tutorial)), ("_inventory", 140, Add<inventory>("inventoryBtn", parent: tutorial)),
            ("_objects", 142, Add<objects>("objectsBtn", parent: tutorial)), ("_settings", 144, Add<settingsTut>("settingsBtn", parent: tutorial)),
            ("_combine", 146, Add<combine>("combineBtn", parent: tutorial)),
        };
        var panels = topics.Select(t => scene[t.panel]).ToArray();
        // The panels are tagged tutorial and moved under the tutorial root, so hiding that root
        // also hides them.
        foreach (var p in panels) { p.tag = "tutorial"; p.transform.SetParent(tutorial.transform); }
        foreach (var t in topics)
        {
            Tap(t.button);
            Assert.Equal(new[] { Line(t.line), Line(t.line + 1) }, new[] { scene["head"].GetComponent<Text>().text, scene["desc"].GetComponent<Text>().text });
            Assert.Equal(new[] { scene[t.panel] }, panels.Where(p => p.activeSelf));
        }

        // Exit gets the two labels from opening, clears both to empty strings, hides the root and
        // every panel, and brings back every menu object.
        Tap(Add<exitBtn>("exitBtn", new { exitTxt = open.txtExit, tutorialTxt = open.txtTutorial }, parent: tutorial));
        Assert.Equal("", open.txtTutorial.text + open.txtExit.text);
        Assert.False(tutorial.activeSelf || panels.Any(p => p.activeSelf));
        Assert.All(menu, m => Assert.True(m.activeSelf));
    }

    [Fact]
    public void M5_quit_asks_in_the_current_language_and_quits_after_the_fade()
    {
        var settingsMain = Obj("settingsMain");
        // Only frenchM exists here and the French question is expected; the in-game test below
        // creates englishM and expects the English one.
        Obj("frenchM");
        var ask = Add<quitBtnMainClicked>("quitBtn", new { englishQ = Obj("quit_english", active: false), frenchQ = Obj("quit_french", active: false) });
        Tap(ask);
        Assert.True(ask.settingsQuit.activeSelf && ask.frenchQ.activeSelf);
        Assert.False(ask.englishQ.activeSelf || settingsMain.activeSelf);

        // Cancel hides the question and the quit dialog and brings settingsMain back.
        Tap(Add<cancelClickedMain>("cancel", new { settingsquit = ask.settingsQuit }));
        Assert.False(ask.frenchQ.activeSelf || ask.settingsQuit.activeSelf);
        Assert.True(settingsMain.activeSelf);

        Tap(ask);
        var quit = Add<quitClickedMAin>("quitYes");
        Tap(quit);
        // The quit request lands about 3 s after the fadeMain fade starts: not yet at 2.8 s, done
        // by 3.1 s.
        Assert.Equal("fadeMain", quit.fade.state);
        Host.Run(2.8f);
        Assert.False(Host.QuitAsked);
        Host.Run(0.3f);
        Assert.True(Host.QuitAsked);
    }

    /// <summary>
    /// The in-game pair behaves like the menu pair. Cancel also brings back sliderCanvas, and
    /// quitClicked fades with state fadetoquit and requests quit within 3 s.
    /// </summary>
    [Fact]
    public void M5_in_game_quit_and_cancel_follow_the_same_steps()
    {
        var settingsMain = Obj("settingsMain");
        Obj("englishM");
        var ask = Add<quitGame>("quitBtn", new { englishQ = Obj("quit_english", active: false) });
        Tap(ask);
        Assert.True(ask.englishQ.activeSelf);
        Tap(Add<cancelClicked>("cancel"));
        Assert.False(ask.englishQ.activeSelf || ask.settingsQuit.activeSelf);
        Assert.True(settingsMain.activeSelf && ask.sliderCanvas.activeSelf);

        var quit = Add<quitClicked>("quitYes");
        Tap(quit);
        Assert.Equal("fadetoquit", quit.fade.state);
        Host.Run(3);
        Assert.True(Host.QuitAsked);
    }

    [Fact]
    public void M7_share_sends_the_screenshot_intent_and_waits_for_focus()
    {
        var overlay = Obj("shareCanvas", active: false);
        var share = Add<shareButton>("Share", new { CanvasShareObj = overlay });
        var shot = Path.Combine(Application.persistentDataPath, "screenshot.png");
        // The screenshot is deleted first, so Exists proves this tap wrote it.
        File.Delete(shot);
        Tap(share);
        Assert.True(overlay.activeSelf);
        Assert.True(File.Exists(shot));
        // The intent is built after a short delay, so 0.35 s runs before the recorded calls are
        // read.
        Host.Run(0.35f);

        var calls = Host.AndroidCalls;
        (AndroidJavaObject target, string method, object[] args) Call(string method) => calls.Single(c => c.method == method);
        var intent = Call("setAction").target;
        Assert.Equal("android.content.Intent.ACTION_SEND", Call("setAction").args[0]);
        // putExtra is matched through its last call, which must carry the text extra.
        Assert.Equal(new object[] { "android.content.Intent.EXTRA_TEXT", "I love this game!" }, calls.Last(c => c.method == "putExtra").args);
        Assert.Equal("file://" + shot, Call("parse").args[0]);
        Assert.Equal("image/png", Call("setType").args[0]);
        Assert.Equal(new object[] { intent, "Share" }, Call("createChooser").args);
        // startActivity receives the chooser object, identified by its className.
        Assert.Equal("android.content.Intent.createChooser", ((AndroidJavaObject)Call("startActivity").args[0]).className);

        // For the second share, the focus loss keeps the overlay up through 2 s, and the first
        // frame after focus returns hides it. The call count is unchanged, so no new Android calls
        // are recorded within this time.
        int sent = calls.Count;
        Tap(share);
        Host.Focus(false);
        Host.Run(2);
        Assert.True(overlay.activeSelf);
        Host.Focus(true);
        Host.Frame();
        Assert.False(overlay.activeSelf);
        Assert.Equal(sent, calls.Count);
        // Both share taps play the tap sound.
        Assert.Equal(2, share.tapAudio.plays);
    }
}
