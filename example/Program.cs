// The start: plays Unity's part for the main menu and the cell room. It builds and wires the
// objects of the two build scenes, loads scene 0, then reads one command a line from standard
// input: the name of an object to tap, or "wait N" to let N seconds of game time pass. After each
// command it prints what a player would see.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

static class Program
{
    /// <summary>
    /// Every label made through Label, in both scenes. Show prints only those still alive and
    /// active, so labels destroyed by a scene load drop out through the Object bool check and are
    /// never removed from this list.
    /// </summary>
    static readonly List<Text> texts = new List<Text>();

    /// <summary>
    /// Creates an object in the scene the Host is currently building. tappable adds a
    /// BoxCollider2D, without which Host.Click refuses the object. An object made inactive is still
    /// registered, but GameObject.Find cannot reach it until it and its parents are active.
    /// </summary>
    static GameObject Obj(string name, GameObject parent = null, bool active = true, string tag = "Untagged", bool tappable = false)
    {
        var go = new GameObject(name) { tag = tag };
        go.transform.SetParent(parent?.transform);
        go.SetActive(active);
        if (tappable) go.AddComponent<BoxCollider2D>();
        return go;
    }

    /// <summary>
    /// Each Text is recorded in texts so that Show can print it. A label under an inactive parent
    /// stays silent until that parent is activated.
    /// </summary>
    static Text Label(string name, GameObject parent = null, bool active = true)
    {
        var text = Obj(name, parent, active).AddComponent<Text>();
        texts.Add(text);
        return text;
    }

    /// <summary>
    /// Each call makes its own root object named after the sound, so several "tap" objects can
    /// exist at once and GameObject.Find("tap") returns only the first active one.
    /// </summary>
    static AudioSource Sound(string name) => Obj(name).AddComponent<AudioSource>();

    /// <summary>
    /// Makes six child objects named first plus a language, in the fixed order that callers unpack
    /// as f[0] to f[5]. Only "flagEnglish" starts active, so the menu shows one flag while the
    /// room's roomFlag set starts all hidden.
    /// </summary>
    static GameObject[] Flags(GameObject parent, string first) =>
        new[] { "English", "French", "Japanese", "Mandarin", "Russian", "Spanish" }.Select(n => Obj(first + n, parent, n == "English" && first == "flag")).ToArray();

    /// <summary>
    /// Builds build scene 0. The public fields are assigned here, as an inspector would set them,
    /// and must be set before the next Host.Frame runs the scripts' Awake and Start.
    /// </summary>
    static void Menu()
    {
        var camera = Obj("Main Camera");
        var music = Obj("audioMain", tag: "AudioBG").AddComponent<AudioSource>();
        music.Play();
        var ads = Obj("adManager");
        ads.AddComponent<adManager>();


        // Tappable parent of the six flags. The tuple hands the cycling script the same order
        // Flags made, so f[0] is English and the last tuple slot is a separate tap sound.
        var languageBtn = Obj("languageBtn", tappable: true);
        var f = Flags(languageBtn, "flag");
        var cycle = languageBtn.AddComponent<languageMainClicked>();
        (cycle.englishUK, cycle.french, cycle.japanese, cycle.mandarin, cycle.russian, cycle.spanish, cycle.tapAudio) = (f[0], f[1], f[2], f[3], f[4], f[5], Sound("tap"));

        var play = Obj("Play", tappable: true);
        var settingsBtn = Obj("Settings", tappable: true);
        // The tag holds the current language name and starts at English. The same object is given
        // as the language reference to both the label script and the scene loader.
        var main = Obj("LanguageMain", tag: "English");
        var labels = main.AddComponent<languageChange>();
        (labels.language, labels.playText, labels.settingsText, labels.shareText) =
            (main, Label("playText", play), Label("settingsText", settingsBtn), Label("shareText"));

        // nextSceneIndex 1 is Room1, the second scene registered in Main. The loader also receives
        // the music object, the camera, the ad manager and a fade Animator.
        var load = play.AddComponent<loadscene>();
        (load.nextSceneIndex, load.audioScript, load.tapAudio, load.fade, load.language, load.mainCamera, load.admanager) =
            (1, music.gameObject, Sound("tap"), Obj("fade").AddComponent<Animator>(), main, camera, ads);

        // Built inactive, so none of the three audio icons under it can be tapped until the panel
        // is activated. Only AudioFull starts active among them.
        var panel = Obj("settingsMenu", active: false);
        var icons = new[] { "AudioFull", "AudioMute", "AudioLow" }.Select(n => Obj(n, panel, n == "AudioFull", tappable: true)).ToArray();
        // All three icon scripts receive the same three objects in full, mute, low order.
        var full = icons[0].AddComponent<AudioFull>();
        (full.audioFull, full.audioMute, full.audionONLow) = (icons[0], icons[1], icons[2]);
        var mute = icons[1].AddComponent<AudioMute>();
        (mute.audioFull, mute.audioMute, mute.audionONLow) = (icons[0], icons[1], icons[2]);
        var low = icons[2].AddComponent<AudioLow>();
        (low.audioFull, low.audioMute, low.audionONLow) = (icons[0], icons[1], icons[2]);
        // The settings script sits on the Settings button and receives the hidden panel, both menu
        // buttons, its own tap sound and a slider canvas that also starts inactive.
        var settings = settingsBtn.AddComponent<settings>();
        (settings._settingsMenu, settings._settingsBtn, settings._playBtn, settings.tapAudio, settings.sliderCanvas) =
            (panel, settingsBtn, play, Sound("tap"), Obj("sliderCanvas", active: false));
    }

    /// <summary>
    /// Builds build scene 1. Host.LoadScene sets the building index before calling this, so every
    /// object made here is registered under scene 1.
    /// </summary>
    static void Room1()
    {
        var room = Obj("Room1Items");
        var zoomBG = Obj("zoomBG", active: false, tag: "zoom bg");
        var textBG = Obj("textBG", active: false);
        var newText = Label("newText", active: false);
        var box = Obj("messageBox").AddComponent<textScript>();
        (box.newText, box.textBG) = (newText, textBG);

        // Language carries both languageChange, pointed at itself, and languageInitialize, whose
        // scriptLanguage field is that component itself.
        var language = Obj("Language", tag: "English");
        language.AddComponent<languageChange>().language = language;
        var init = language.AddComponent<languageInitialize>();
        var f = Flags(language, "roomFlag");
        (init.english, init.french, init.japanese, init.mandarin, init.russian, init.spanish, init.scriptLanguage, init.language) =
            (f[0], f[1], f[2], f[3], f[4], f[5], init, language);

        // Five slots, slot1 to slot5, each an Image whose sprite name Show prints. Each starts
        // tagged not_selected and has a collider, so it can be tapped.
        var slots = Enumerable.Range(1, 5).Select(i => Obj("slot" + i, tag: "not_selected", tappable: true).AddComponent<Image>()).ToArray();
        var drawer = Obj("drawerBG", active: false);
        foreach (var s in slots)
        {
            // Each slot gets its own click sound plus the shared message text, message background
            // and drawer background.
            var inv = s.gameObject.AddComponent<invClicked>();
            (inv.slot, inv.clickSound, inv.newText, inv.textBG, inv.drawerBG) = (s, Sound("click"), newText, textBG, drawer);
        }
        // The inventory component and the wrench pickup hold the same five Image instances, so
        // both work on one set of slots.
        var compact = Obj("inventory").AddComponent<slot>();
        (compact.slot1, compact.slot2, compact.slot3, compact.slot4, compact.slot5) = (slots[0], slots[1], slots[2], slots[3], slots[4]);

        // The wrench is a child of Room1Items and carries a SpriteRenderer and a collider. Its
        // pickup receives the zoom background, its own inactive close-up, the message parts, a
        // pickup sound and all five slots.
        var wrench = Obj("wrench", room, tag: "colroom1", tappable: true);
        wrench.AddComponent<SpriteRenderer>();
        var pickup = wrench.AddComponent<Clicked>();
        (pickup.bg, pickup.zoomObject, pickup.thisObject, pickup.newText, pickup.textBG, pickup.pickupAudio) =
            (zoomBG, Obj("cell_room_wrench_zoom", active: false), wrench, newText, textBG, Sound("pickup"));
        (pickup.slot1, pickup.slot2, pickup.slot3, pickup.slot4, pickup.slot5) = (slots[0], slots[1], slots[2], slots[3], slots[4]);

        var settingsIcon = Obj("settingsIcon", tappable: true);
        // The three story labels are children of intro, so they print only while intro is active.
        var intro = Obj("intro");
        var story = intro.AddComponent<textIntroScript>();
        (story._thisObject, story._settings, story.txt1, story.txt2, story.txt3) =
            (intro, settingsIcon, Label("story1", intro), Label("story2", intro), Label("story3", intro));
        var skipBtn = Obj("Skip", tappable: true);
        // The skip label sits under the Skip button, yet it is also handed to the intro script.
        story.skip = Label("skipText", skipBtn);
        var skip = skipBtn.AddComponent<skip>();
        (skip.introanim, skip.thisObject, skip._settings, skip.tapAudio) = (intro, skipBtn, settingsIcon, Sound("tap"));
    }

    /// <summary>
    /// Prints the loaded scenes, then every label that is alive, active and non-empty, then each
    /// active slot's sprite name, or "-" when it has no sprite.
    /// </summary>
    static void Show()
    {
        Console.WriteLine("  scene: " + string.Join(", ", Host.Scenes));
        foreach (var t in texts.Where(t => t && t.gameObject.activeInHierarchy && !string.IsNullOrEmpty(t.text)))
            Console.WriteLine($"  {t.gameObject.name}: {t.text}");
        // GameObject.Find skips inactive objects, so hidden slots are left out. In the menu no
        // slot exists and the inventory line is not printed at all.
        var slots = Enumerable.Range(1, 5).Select(i => GameObject.Find("slot" + i)).Where(s => s).ToArray();
        if (slots.Length > 0)
            Console.WriteLine("  inventory: " + string.Join(" | ", slots.Select(s => s.GetComponent<Image>().sprite?.name ?? "-")));
    }

    /// <summary>
    /// Registration order fixes the build indexes: Menu is 0 and Room1 is 1.
    /// </summary>
    static void Main()
    {
        Host.AddScene("Menu", Menu);
        Host.AddScene("Room1", Room1);
        // Single mode first destroys root objects not kept across loads. The scene is then built
        // at once, and the first Frame runs Awake and Start before the first print.
        SceneManager.LoadScene(0, LoadSceneMode.Single);
        Host.Frame();
        Show();
        string line;
        // Ends at end of input, or as soon as a script calls Application.Quit, which sets
        // Host.QuitAsked.
        while (!Host.QuitAsked && (line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            if (line.Length == 0) continue;
            Console.WriteLine("> " + line);
            // A wait runs ceil(seconds / 0.05) frames, so "wait 1" runs 20 frames. "wait" followed
            // by text that is not a number falls through to the object lookup under the whole
            // line.
            if (line.StartsWith("wait ") && float.TryParse(line.Substring(5), out var seconds))
                Host.Run(seconds);
            else if (Host.Click(GameObject.Find(line)))
                Host.Frame();
            else
                Console.WriteLine("  (no active object \"" + line + "\" that can be tapped)");
            // Printed after every command, including one that tapped nothing.
            Show();
        }
    }
}
