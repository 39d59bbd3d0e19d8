// Stand-in for the Unity engine's player loop and scene manager (UnityEngine, not part of Unity's
// API): the host and the tests drive it. Scenes are built by builders registered under a scene
// name (the engine scenes are not shipped); a built scene's components get Awake and OnEnable,
// then each frame runs Start (once), Update, the coroutines, the frame hooks (tweens), LateUpdate
// and the queued Destroy calls, with Time advanced by a fixed step.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        static readonly HashSet<GameObject> all = new HashSet<GameObject>();
        static readonly HashSet<GameObject> kept = new HashSet<GameObject>();
        static readonly Dictionary<string, List<GameObject>> tagged = new Dictionary<string, List<GameObject>>();
        static readonly Dictionary<Type, List<Component>> registered = new Dictionary<Type, List<Component>>
        {
            { typeof(MonoBehaviour), new List<Component>() }, { typeof(Collider2D), new List<Component>() },
            { typeof(Camera), new List<Component>() },
        };
        static List<GameObject> created;
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly List<(Object obj, float at)> destroyQueue = new List<(Object, float)>();
        static readonly List<Action> frameHooks = new List<Action>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        static readonly Assembly engineAssembly = typeof(Engine).Assembly;
        static string pendingScene;
        static AsyncOperation pendingOperation;

        // Set while a scene or an Instantiate copy is built: Awake waits until it is whole.
        internal static bool Building;

        // Seconds of game time one frame lasts.
        public static float FrameTime = 0.05f;
        public static int FrameCount { get; private set; }
        public static string ActiveScene { get; private set; }
        // Every exception that a message method or a coroutine threw, as the engine logs them.
        public static readonly List<Exception> Errors = new List<Exception>();

        public static void RegisterScene(string name, Action builder) => scenes[name] = builder;

        // Whether a coroutine the behaviour started by that name is still running.
        public static bool IsRunning(MonoBehaviour owner, string methodName) => Coroutines.IsRunning(owner, methodName);

        public static void AddFrameHook(Action hook) { if (!frameHooks.Contains(hook)) frameHooks.Add(hook); }

        // Drops every object, queued scene and hook: a fresh engine for the next run or test.
        public static void Reset()
        {
            foreach (var g in all.ToList()) g.destroyed = true;
            foreach (var g in all.ToList()) foreach (var c in g.components) c.destroyed = true;
            all.Clear();
            kept.Clear();
            tagged.Clear();
            foreach (var list in registered.Values) list.Clear();
            destroyQueue.Clear();
            Coroutines.Clear();
            Errors.Clear();
            pendingScene = null;
            pendingOperation = null;
            ActiveScene = null;
            Building = false;
            Time.Reset();
            Input.Clear();
            PlayerPrefs.Clear();
            foreach (var reset in resets) reset();
        }

        static readonly List<Action> resets = new List<Action>();
        public static void AddResetHook(Action reset) { if (!resets.Contains(reset)) resets.Add(reset); }

        // A blank placeholder object, as the missing scene would have held it.
        public static GameObject Blank(string name, Transform parent = null)
        {
            var g = new GameObject(name, true);
            if (parent != null) { g.transform.parentTransform = parent; parent.children.Add(g.transform); }
            return g;
        }

        public static void LoadScene(string name)
        {
            if (!scenes.TryGetValue(name, out var builder))
                throw new ArgumentException("Scene '" + name + "' couldn't be loaded: no builder is registered for it.");
            foreach (var g in all.Where(g => g.transform.parentTransform == null && !kept.Contains(g)).ToList())
                DestroyNow(g);
            ActiveScene = name;
            created = new List<GameObject>();
            Building = true;
            try { builder(); }
            finally { Building = false; }
            var built = created;
            created = null;
            AwakeAll(built);
        }

        internal static AsyncOperation RequestScene(string name)
        {
            pendingScene = name;
            pendingOperation = new AsyncOperation();
            return pendingOperation;
        }

        public static void Step(int frames = 1)
        {
            for (int i = 0; i < frames; i++) Frame();
        }

        // Runs frames until the condition holds; false if it did not within maxFrames.
        public static bool RunUntil(Func<bool> condition, int maxFrames = 100000)
        {
            for (int i = 0; i < maxFrames; i++)
            {
                if (condition()) return true;
                Frame();
            }
            return condition();
        }

        static void Frame()
        {
            if (pendingScene != null)
            {
                string name = pendingScene;
                var op = pendingOperation;
                pendingScene = null;
                LoadScene(name);
                op.isDone = true;
            }
            FrameCount++;
            Time.Advance(FrameTime);

            var behaviours = Registered<MonoBehaviour>().ToArray();
            foreach (var mb in behaviours)
                if (!mb.started && mb.awoken && (!HasMessage(mb, "Start") || mb.isActiveAndEnabled && !mb.destroyed))
                {
                    mb.started = true;
                    if (mb.Send("Start") is IEnumerator routine) mb.StartCoroutine(routine);
                }
            foreach (var mb in behaviours)
                if (mb.started && HasMessage(mb, "Update") && mb.isActiveAndEnabled && !mb.destroyed) mb.Send("Update");
            Coroutines.Resume();
            foreach (var hook in frameHooks.ToList()) hook();
            foreach (var mb in behaviours)
                if (mb.started && HasMessage(mb, "LateUpdate") && mb.isActiveAndEnabled && !mb.destroyed) mb.Send("LateUpdate");
            Input.Clear();

            foreach (var (obj, at) in destroyQueue.ToList())
                if (at <= Time.time)
                {
                    destroyQueue.Remove((obj, at));
                    DestroyNow(obj);
                }
        }

        static bool HasMessage(MonoBehaviour mb, string message)
        {
            if (mb.messages == null) mb.messages = frameMessages.Where(m => FindMessage(mb.GetType(), m) != null).ToArray();
            return Array.IndexOf(mb.messages, message) >= 0;
        }

        static readonly string[] frameMessages = { "Start", "Update", "LateUpdate" };

        // The live components of one of the registered kinds, in the order they were added.
        internal static IEnumerable<T> Registered<T>() where T : Component
        {
            var list = registered[typeof(T)];
            list.RemoveAll(c => c.destroyed);
            return list.Cast<T>();
        }

        // The live objects with this tag, in the order they were tagged.
        internal static IEnumerable<GameObject> Tagged(string tag)
        {
            if (!tagged.TryGetValue(tag, out var list)) return Enumerable.Empty<GameObject>();
            list.RemoveAll(g => g.destroyed || g.tag != tag);
            return list.ToList();
        }

        internal static void OnTagged(GameObject g, string tag)
        {
            if (!tagged.TryGetValue(tag, out var list)) tagged[tag] = list = new List<GameObject>();
            list.Add(g);
        }

        internal static void Register(GameObject g)
        {
            all.Add(g);
            created?.Add(g);
        }

        internal static void KeepOnLoad(Object target)
        {
            GameObject g = target is Component c ? c.gameObject : target as GameObject;
            if (g != null) kept.Add(g.transform.root.gameObject);
        }

        internal static void OnComponentAdded(Component c)
        {
            foreach (var kind in registered)
                if (kind.Key.IsInstanceOfType(c)) kind.Value.Add(c);
            if (Building || !c.gameObject.activeInHierarchy || !(c is MonoBehaviour mb)) return;
            mb.awoken = true;
            mb.Send("Awake");
            if (mb.enabledFlag && !mb.destroyed) mb.Send("OnEnable");
        }

        // Awake then OnEnable, object by object, for what a scene load or Instantiate has built.
        internal static void AwakeAll(IEnumerable<GameObject> objects)
        {
            foreach (var g in objects.ToList())
            {
                if (g.destroyed || !g.activeInHierarchy) continue;
                foreach (var mb in g.components.OfType<MonoBehaviour>().ToList())
                {
                    if (mb.awoken || mb.destroyed) continue;
                    mb.awoken = true;
                    mb.Send("Awake");
                    if (mb.enabledFlag && !mb.destroyed) mb.Send("OnEnable");
                }
            }
        }

        internal static void QueueDestroy(Object obj, float delay) => destroyQueue.Add((obj, Time.time + delay));

        static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            if (obj is Component comp && !(comp is Transform))
            {
                if (comp is Behaviour b && b.enabledFlag && comp.gameObject.activeInHierarchy) b.Send("OnDisable");
                if (comp is MonoBehaviour mb) { mb.StopAllCoroutines(); if (mb.awoken) mb.Send("OnDestroy"); }
                comp.destroyed = true;
                comp.gameObject.components.Remove(comp);
                return;
            }
            GameObject g = obj is Component tc ? tc.gameObject : (GameObject)obj;
            foreach (var o in g.Subtree().ToList())
            {
                foreach (var c in o.components.ToList())
                {
                    if (c is Behaviour b && b.enabledFlag && o.activeInHierarchy && (!(c is MonoBehaviour m) || m.awoken)) b.Send("OnDisable");
                    if (c is MonoBehaviour mb) { mb.StopAllCoroutines(); if (mb.awoken) mb.Send("OnDestroy"); }
                    c.destroyed = true;
                }
            }
            foreach (var o in g.Subtree().ToList())
            {
                o.destroyed = true;
                all.Remove(o);
                kept.Remove(o);
            }
            g.transform.parentTransform?.children.Remove(g.transform);
        }

        internal static MethodInfo FindMessage(Type type, string name)
        {
            if (messages.TryGetValue((type, name), out var m)) return m;
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && m == null; t = t.BaseType)
                m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
            return messages[(type, name)] = m;
        }

        // Types of the engine and its packages, which a blank placeholder makes when asked for.
        internal static bool IsEngineType(Type t) =>
            t.Assembly == engineAssembly && typeof(Component).IsAssignableFrom(t) && !typeof(Transform).IsAssignableFrom(t)
            && (!t.IsAbstract || ConcreteFor(t) != t);

        internal static Type ConcreteFor(Type t) =>
            t == typeof(Renderer) ? typeof(SpriteRenderer)
            : t == typeof(UI.Graphic) ? typeof(UI.Image)
            : t == typeof(TMPro.TMP_Text) ? typeof(TMPro.TextMeshPro)
            : t;
    }
}
