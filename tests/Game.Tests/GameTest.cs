using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is one static world, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The shared builder: it creates and wires objects as a scene would, then the tests drive them with
/// Host.Frame/Run/Click. A public field is wired to the object of the same name when the test built
/// one, or else to a new object of that name, so that scripts naming the same field share it.
/// </summary>
public abstract class GameTest
{
    protected readonly Dictionary<string, GameObject> scene = new Dictionary<string, GameObject>();
    protected GameObject language, textBG, zoomBG;
    protected Text newText;
    protected Image[] slots;
    protected stoolPuzzle combine;

    protected GameTest() => Host.Reset();

    /// <summary>
    /// The in-game HUD that every room shares: the "Language" object, the message box, the zoom
    /// background of close-ups and the five inventory slots; then the room's root.
    /// </summary>
    protected GameObject Room(string root = "Room1Items")
    {
        language = Obj("Language", "English");
        Add<languageChange>("Language", new { language });
        textBG = Obj("textBG", active: false);
        newText = Add<Text>("newText", active: false);
        Add<textScript>("messageBox");
        zoomBG = scene["bg"] = Obj("zoomBG", "zoom bg", active: false);
        slots = Enumerable.Range(1, 5).Select(i => Add<Image>("slot" + i, tag: "not_selected")).ToArray();
        var none = new GameObject("none");
        none.SetActive(false);
        foreach (var s in slots)
        {
            Add<invClicked>(s.gameObject.name, new
            {
                slot = s, dummyControlDoorClosed = none, realControlDoorClosed = none, doorKey = none, doorKeyDummy = none,
                drawerBG = none, knife = none, tape = none, petrol = none, petrolDummy = none,
            });
        }
        Add<slot>("inventory");
        combine = Add<stoolPuzzle>("ui_combine_icon", new
        {
            zoomObject = Obj("stool_zoomm", active: false), poleZoom = Obj("pole_zoom", active: false),
            hoseZoom = Obj("hose_fixed_puzzle_zoom", active: false), zoomMagnetString = Obj("string_and_magnet_zoom", active: false),
            wirecutterZoom = Obj("wirecutter_zoom", active: false), zoomBGRoom1 = zoomBG, zoomBGBasement = zoomBG, zoomBGStorage = zoomBG, zoomBGCloset = zoomBG,
        });
        var room = Obj(root);
        Host.Frame();
        return room;
    }

    /// <summary>Rewires the inventory slots to room objects that the scene gives them.</summary>
    protected void WireSlots(object fields)
    {
        foreach (var s in slots) Wire(s.GetComponent<invClicked>(), fields);
    }

    /// <summary>Taps an item whose pickup shows its close-up, and waits until it is in the inventory.</summary>
    protected T Pick<T>(string name, string zoom, GameObject room, string tag = "colroom1") where T : Component, new()
    {
        var item = Add<T>(name, new { zoomObject = Obj(zoom, active: false) }, tag, room);
        Tap(item);
        Host.Run(1);
        return item;
    }

    /// <summary>Taps the slot that holds the item.</summary>
    protected void Select(string sprite) => Tap(slots.First(s => s.sprite?.name == sprite));

    /// <summary>Cell room: picks up the hammer, the stool and the nails and combines them.</summary>
    protected void FixStool(GameObject room)
    {
        Pick<hammerClicked>("hammer", "hammer_zoom", room);
        Pick<StoolClicked>("stool", "stool_zoom", room);
        Pick<nailsClicked>("nails", "nails_zoom", room);
        foreach (var item in new[] { "hammer_inv", "inventory_stool", "inventory_nails" }) Select(item);
        Obj("hsnCheck");
        Tap(combine);
        Host.Run(1.3f);
    }

    protected string[] Inventory => slots.Select(s => s.sprite?.name).ToArray();

    protected static string Line(int index, string file = "English") =>
        File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Resources", file + ".txt")).Split('\n')[index];

    /// <summary>The main menu's language object, which relabels the menu from its tag.</summary>
    protected languageChange Menu()
    {
        var labels = Add<languageChange>("LanguageMain", new { language = Obj("LanguageMain", "English") });
        Host.Frame();
        return labels;
    }

    /// <summary>A scene object with a sprite and an enabled collider.</summary>
    protected GameObject Obj(string name, string tag = null, GameObject parent = null, bool active = true)
    {
        var go = new GameObject(name);
        go.AddComponent<BoxCollider2D>();
        go.AddComponent<SpriteRenderer>();
        if (tag != null) go.tag = tag;
        go.transform.SetParent(parent?.transform);
        go.SetActive(active);
        return scene[name] = go;
    }

    /// <summary>Adds a component to the named object (made if new) and wires its fields.</summary>
    protected T Add<T>(string name, object fields = null, string tag = null, GameObject parent = null, bool active = true) where T : Component, new()
    {
        var go = scene.TryGetValue(name, out var found) ? found : Obj(name, tag, parent, active);
        var c = go.GetComponent<T>() ?? go.AddComponent<T>();
        return c is MonoBehaviour ? Wire(c, fields) : c;
    }

    protected T Wire<T>(T script, object fields = null) where T : Component
    {
        var given = fields?.GetType().GetProperties().ToDictionary(p => p.Name, p => p.GetValue(fields)) ?? new Dictionary<string, object>();
        foreach (var f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            if (given.TryGetValue(f.Name, out var v))
                f.SetValue(script, v is GameObject g && f.FieldType != typeof(GameObject) ? Get(g, f.FieldType) : v);
            else if (f.GetValue(script) is UnityEngine.Object || f.FieldType.IsValueType || f.FieldType.IsArray || f.FieldType == typeof(string) || f.FieldType == typeof(Material)) { }
            else if (f.Name.TrimStart('_') == "thisObject")
                f.SetValue(script, script.gameObject);
            else if (f.FieldType == typeof(GameObject))
                f.SetValue(script, scene.GetValueOrDefault(f.Name) ?? Obj(f.Name, active: false));
            else if (typeof(MonoBehaviour).IsAssignableFrom(f.FieldType))
                f.SetValue(script, Find(script.gameObject, f.FieldType));
            else
                f.SetValue(script, Get(scene.GetValueOrDefault(f.Name) ?? Obj(f.Name), f.FieldType));
        }
        return script;
    }

    static Component Find(GameObject g, Type t) => (Component)typeof(GameObject).GetMethod("GetComponent").MakeGenericMethod(t).Invoke(g, null);

    static Component Get(GameObject g, Type t) => Find(g, t) ?? (Component)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(t).Invoke(g, null);

    /// <summary>Taps an object and runs the frame that follows.</summary>
    protected static void Tap(GameObject go)
    {
        Assert.True(Host.Click(go), "tap on " + go.name + " was not delivered");
        Host.Frame();
    }

    protected static void Tap(Component c) => Tap(c.gameObject);

    /// <summary>Taps the object once for each line, and checks that the message box shows that line.</summary>
    protected void Says(GameObject thing, params int[] lines)
    {
        foreach (var line in lines)
        {
            Tap(thing);
            Assert.Equal(Line(line), newText.text);
        }
    }

    protected void Says(Component thing, params int[] lines) => Says(thing.gameObject, lines);
}
