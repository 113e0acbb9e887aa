// Stand-in for the part of the Unity engine that plays the game (not Unity API): it keeps the
// objects, runs frames (Awake, Start, Update, coroutines, deferred destroys), delivers taps and
// focus, loads the build scenes that AddScene registered, and keeps the records a test reads.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using AppodealAds.Unity.Api;

namespace UnityEngine
{
    public static class Host
    {
        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator it;
            public int frame;
            public double due;
        }

        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<Object> doomed = new List<Object>();
        static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        internal static readonly List<int> Loaded = new List<int>();
        static int building, frame;
        static double time;

        /// <summary>Records: URLs opened, whether the game asked to quit, and the Android bridge's calls.</summary>
        public static readonly List<string> Urls = new List<string>();
        public static bool QuitAsked;
        public static readonly List<(AndroidJavaObject target, string method, object[] args)> AndroidCalls =
            new List<(AndroidJavaObject, string, object[])>();

        /// <summary>The build scenes loaded, by name, in the order they were loaded.</summary>
        public static IEnumerable<string> Scenes => Loaded.Select(i => scenes[i].name);

        public static void AddScene(string name, Action build) => scenes.Add((name, build));

        /// <summary>
        /// Awake and Start for new components run only here, in the next Frame after the component
        /// is added or activated. Unity instead calls Awake as soon as an active object is created
        /// or activated.
        /// </summary>
        public static void Frame(float deltaTime = 0.05f)
        {
            frame++;
            time += deltaTime;
            Time.deltaTime = deltaTime;
            var live = Behaviours();
            foreach (var b in live)
                if (!b.awoken && Live(b)) { b.awoken = true; Send(b, "Awake"); }
            foreach (var b in live)
                if (!b.started && b.enabled && Live(b)) { b.started = true; Send(b, "Start"); }
            foreach (var b in Behaviours())
                if (b.started && b.enabled && Live(b)) Send(b, "Update");
            RunRoutines(false);
            RunRoutines(true);
            foreach (var o in doomed.ToArray()) Kill(o);
            doomed.Clear();
        }

        public static void Run(float seconds, float deltaTime = 0.05f)
        {
            for (int n = (int)Math.Ceiling(seconds / deltaTime - 1e-3); n > 0; n--) Frame(deltaTime);
        }

        /// <summary>A tap: OnMouseDown reaches only an active object with an enabled 2D collider.</summary>
        public static bool Click(GameObject go)
        {
            // There is no pointer or raycast: the named object gets the tap whatever lies in front
            // of it. Unity sends OnMouseDown only to the collider under the pointer.
            if (!go || !go.activeInHierarchy || !go.components.Exists(c => c is Collider2D col && col.enabled)) return false;
            foreach (var b in go.components.OfType<MonoBehaviour>().ToArray()) Send(b, "OnMouseDown");
            return true;
        }

        public static void Focus(bool focus)
        {
            foreach (var b in Behaviours()) Send(b, "OnApplicationFocus", focus);
        }

        public static void Reset()
        {
            objects.Clear();
            routines.Clear();
            doomed.Clear();
            scenes.Clear();
            Loaded.Clear();
            building = frame = 0;
            time = 0;
            Urls.Clear();
            QuitAsked = false;
            AndroidCalls.Clear();
            Appodeal.Reset();
        }

        internal static void Register(GameObject go)
        {
            go.scene = building;
            objects.Add(go);
        }

        internal static GameObject Find(Func<GameObject, bool> match) => objects.FirstOrDefault(g => g.activeInHierarchy && match(g));

        internal static GameObject[] FindAll(Func<GameObject, bool> match, bool inactive = false) =>
            objects.Where(g => (inactive || g.activeInHierarchy) && match(g)).ToArray();

        internal static int SceneIndex(string name) => scenes.FindIndex(s => s.name == name);

        /// <summary>
        /// The old scene is torn down and the new one built within this call. Unity's
        /// SceneManager.LoadScene completes the load in the next frame.
        /// </summary>
        internal static void LoadScene(int index, bool additive)
        {
            if (!additive)
            {
                foreach (var g in FindAll(g => g.transform.parent == null && g.scene != -1, true)) Kill(g);
                Loaded.Clear();
            }
            Loaded.Add(index);
            building = index;
            scenes[index].build();
        }

        internal static void Destroy(Object obj) => doomed.Add(obj);

        static void Kill(Object o)
        {
            if (o is null || o.destroyed) return;
            o.destroyed = true;
            if (o is GameObject g)
            {
                foreach (var c in g.transform.children.ToArray()) Kill(c.gameObject);
                foreach (var c in g.components) c.destroyed = true;
                g.transform.SetParent(null);
                objects.Remove(g);
            }
            else if (o is Component c)
                c.gameObject.components.Remove(c);
            routines.RemoveAll(r => r.owner.destroyed);
        }

        internal static GameObject Clone(GameObject original, Transform parent)
        {
            var g = new GameObject(original.name + (parent == null ? "(Clone)" : "")) { tag = original.tag };
            g.SetActive(original.activeSelf);
            foreach (var c in original.components.Where(c => !(c is Transform)))
            {
                var copy = (Component)c.Copy();
                copy.gameObject = g;
                if (copy is MonoBehaviour m) m.awoken = m.started = false;
                g.components.Add(copy);
            }
            foreach (var child in original.transform.children.ToArray()) Clone(child.gameObject, g.transform);
            g.transform.SetParent(parent);
            return g;
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator it)
        {
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.Log("Coroutine couldn't be started because " + owner.gameObject.name + " is inactive");
                return null;
            }
            var r = new Routine { owner = owner, it = it };
            routines.Add(r);
            if (!Step(r)) routines.Remove(r);
            return new Coroutine();
        }

        /// <summary>Stops the routines of objects that are no longer active.</summary>
        internal static void Deactivated() => routines.RemoveAll(r => !r.owner.gameObject.activeInHierarchy);

        static bool Step(Routine r)
        {
            try
            {
                if (!r.it.MoveNext()) return false;
            }
            catch (Exception e)
            {
                Debug.Log(e);
                return false;
            }
            r.frame = frame;
            var wait = r.it.Current;
            // WaitForSecondsRealtime is counted on the same game clock as WaitForSeconds. In Unity
            // it runs on unscaled real time.
            r.due = time + (wait is WaitForSeconds w ? w.seconds : wait is WaitForSecondsRealtime rt ? rt.seconds : 0);
            return true;
        }

        static void RunRoutines(bool endOfFrame)
        {
            foreach (var r in routines.ToArray())
            {
                var wait = r.it.Current;
                bool due = endOfFrame ? wait is WaitForEndOfFrame
                    : !(wait is WaitForEndOfFrame) && r.frame < frame && time + 1e-4 >= r.due && (!(wait is WaitUntil u) || u.predicate());
                if (due && routines.Contains(r) && !Step(r)) routines.Remove(r);
            }
        }

        static List<MonoBehaviour> Behaviours() =>
            objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();

        static bool Live(MonoBehaviour b) => !b.destroyed && b.gameObject.activeInHierarchy;

        static void Send(MonoBehaviour b, string name, params object[] args)
        {
            var key = (b.GetType(), name);
            if (!methods.TryGetValue(key, out var m))
            {
                for (var t = b.GetType(); m == null && t != typeof(MonoBehaviour); t = t.BaseType)
                    m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly,
                        null, args.Select(a => a.GetType()).ToArray(), null);
                methods[key] = m;
            }
            try
            {
                m?.Invoke(b, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.Log(e.InnerException);
            }
        }
    }
}
