// Stand-in for the Unity engine (namespace UnityEngine): only the types and members that the
// game's scripts use, plus what the Host needs to build a scene. Not Unity; written from the
// scripts' calls. Objects, messages and coroutines are run by the Host class (Host.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        public string name { get; set; }

        public static implicit operator bool(Object o) => !(o is null) && !o.destroyed;
        public static bool operator ==(Object a, Object b) => !a || !b ? !a && !b : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object o) => o is null ? destroyed : ReferenceEquals(this, o);
        public override int GetHashCode() => base.GetHashCode();

        public static void Destroy(Object obj) => Host.Destroy(obj);
        public static void DontDestroyOnLoad(Object target) => ((target as Component)?.gameObject ?? (GameObject)target).scene = -1;
        public static T Instantiate<T>(T original) where T : Object => (T)(Object)Host.Clone((GameObject)(Object)original, null);
        internal Object Copy() => (Object)MemberwiseClone();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        internal Transform parent;
        internal readonly List<Transform> children = new List<Transform>();

        public void SetParent(Transform p)
        {
            parent?.children.Remove(this);
            parent = p;
            p?.children.Add(this);
        }

        public Transform GetChild(int index) => children[index];
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal int scene;
        public Transform transform { get; }
        public string tag { get; set; } = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => !destroyed && activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public GameObject gameObject => this;

        public GameObject(string name = "New Game Object")
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Host.Register(this);
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
            // No OnEnable or OnDisable is sent, unlike Unity; deactivating only stops the
            // coroutines of objects that are now inactive.
            if (!value) Host.Deactivated();
        }

        public T GetComponent<T>()
        {
            foreach (var c in components)
                if (c is T t) return t;
            return default;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            // Awake is not called here, unlike Unity's AddComponent on an active object; it waits
            // for the next Host.Frame.
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public static GameObject Find(string name) => Host.Find(g => g.name == name);
        /// <summary>
        /// A tag that was never defined gives null here, unlike Unity, which throws.
        /// </summary>
        public static GameObject FindWithTag(string tag) => Host.Find(g => g.tag == tag);
        public static GameObject FindGameObjectWithTag(string tag) => FindWithTag(tag);
        public static GameObject[] FindGameObjectsWithTag(string tag) => Host.FindAll(g => g.tag == tag);
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public Coroutine StartCoroutine(IEnumerator routine) => Host.StartCoroutine(this, routine);
    }

    public class Collider2D : Behaviour { }
    public class BoxCollider2D : Collider2D { }
    public class PolygonCollider2D : Collider2D { }

    public class Renderer : Component
    {
        public Material material { get; set; }
    }

    public sealed class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = new Color(1f, 1f, 1f, 1f);
    }

    public sealed class Sprite : Object { }
    public class Material : Object { }

    public class TextAsset : Object
    {
        public string text { get; internal set; }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    /// <summary>Reads the Resources folder that the build copies next to the game's assembly.</summary>
    public sealed class Resources
    {
        static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        public static T Load<T>(string path) where T : Object => Load(path, typeof(T)) as T;

        public static Object Load(string path, Type systemTypeInstance)
        {
            // Any type other than TextAsset or Sprite is looked for as a .mat file and built as a
            // Material. Unity loads whatever asset type is asked for.
            string ext = systemTypeInstance == typeof(TextAsset) ? ".txt" : systemTypeInstance == typeof(Sprite) ? ".png" : ".mat";
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ext);
            if (loaded.TryGetValue(file, out var o)) return o;
            if (!File.Exists(file)) return null;
            string name = Path.GetFileNameWithoutExtension(file);
            o = ext == ".txt" ? new TextAsset { name = name, text = File.ReadAllText(file) }
                : ext == ".png" ? new Sprite { name = name } : new Material { name = name };
            return loaded[file] = o;
        }
    }

    public class Animator : Behaviour
    {
        /// <summary>Stand-in record: the last state played.</summary>
        public string state;
        public void Play(string stateName) => state = stateName;
    }

    public sealed class AudioSource : Behaviour
    {
        /// <summary>Stand-in records: how often Play was called, and whether the sound is paused.</summary>
        public int plays;
        public bool isPlaying, paused;
        public float volume { get; set; } = 1f;
        public void Play() { plays++; isPlaying = true; paused = false; }
        public void Stop() => isPlaying = paused = false;
        public void Pause() { isPlaying = false; paused = true; }
    }

    public sealed class ParticleSystem : Component
    {
        public bool isStopped { get; private set; } = true;
        public void Play() => isStopped = false;
    }

    public sealed class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
    }

    public class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public sealed class Application
    {
        /// <summary>
        /// Fixed at false, unlike Unity, where it is true when running in the Editor.
        /// </summary>
        public static bool isEditor => false;
        public static string persistentDataPath { get; } =
            Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "escape-room-data")).FullName;

        public static void OpenURL(string url)
        {
            Host.Urls.Add(url);
            Console.WriteLine("URL opened: " + url);
        }

        public static void Quit() => Host.QuitAsked = true;
    }

    /// <summary>Stand-in for the renderer: the screenshot is a blank placeholder PNG.</summary>
    public class ScreenCapture
    {
        /// <summary>
        /// Writes the same fixed bytes at once, whatever is on screen, and ignores superSize. Unity
        /// captures the rendered frame at the end of the frame.
        /// </summary>
        public static void CaptureScreenshot(string filename, int superSize) =>
            File.WriteAllBytes(Path.Combine(Application.persistentDataPath, filename), Convert.FromBase64String(
                "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAAC0lEQVR4nGNgAAIAAAUAAXpeqz8AAAAASUVORK5CYII="));
    }

    public class YieldInstruction { }
    public class CustomYieldInstruction { }
    public sealed class Coroutine : YieldInstruction { }
    public class AsyncOperation : YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class WaitForSecondsRealtime : CustomYieldInstruction
    {
        internal readonly float seconds;
        public WaitForSecondsRealtime(float time) => seconds = time;
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public sealed class WaitUntil : CustomYieldInstruction
    {
        internal readonly Func<bool> predicate;
        public WaitUntil(Func<bool> predicate) => this.predicate = predicate;
    }
}

namespace UnityEngine.Audio
{
    /// <summary>Placeholder: the scripts only import this namespace.</summary>
    internal class AudioNamespace { }
}
