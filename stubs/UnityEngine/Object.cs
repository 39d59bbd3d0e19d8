// Stand-in for the Unity engine (UnityEngine): Object, GameObject, Component, Transform,
// RectTransform, Behaviour and MonoBehaviour with Unity's semantics (hierarchy, tags, activation,
// message methods, Instantiate deep clones, Destroy at the end of the frame). Nothing is drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    public class Object
    {
        static int nextId;
        readonly int id = ++nextId;
        internal bool destroyed;
        string objectName = "";

        public virtual string name { get => objectName; set => objectName = value; }

        public int GetInstanceID() => id;

        public static implicit operator bool(Object o) => !ReferenceEquals(o, null) && !o.destroyed;

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = !a, bNull = !b;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);

        public override bool Equals(object other) => other is Object o ? this == o : other == null && !this;
        public override int GetHashCode() => id;
        public override string ToString() => name;

        public static T Instantiate<T>(T original) where T : Object => Cloner.Clone(original);

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            T clone = Cloner.Clone(original, root =>
            {
                root.transform.position = position;
                root.transform.rotation = rotation;
            });
            return clone;
        }

        public static void Destroy(Object obj) => Destroy(obj, 0f);
        public static void Destroy(Object obj, float t) { if (obj) Engine.QueueDestroy(obj, t); }
        public static void DontDestroyOnLoad(Object target) => Engine.KeepOnLoad(target);
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelfFlag = true;
        // A blank placeholder for what the missing scene would have held: its missing children and
        // engine components are made blank when first asked for.
        internal bool blank;

        string tagName = "Untagged";

        public string tag
        {
            get => tagName;
            // Any string is accepted and recorded as the tag, while Unity throws a UnityException
            // when the tag is not defined in its tag list.
            set { tagName = value; Engine.OnTagged(this, value); }
        }

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, false) { }

        internal GameObject(string name, bool blank)
        {
            this.name = name;
            this.blank = blank;
            Transform t = blank ? new RectTransform() : new Transform();
            t.gameObject = this;
            components.Add(t);
            Engine.Register(this);
        }

        public Transform transform => (Transform)components[0];
        public GameObject gameObject => this;

        public bool activeSelf => activeSelfFlag;
        public bool activeInHierarchy => activeSelfFlag && (transform.parentTransform == null || transform.parentTransform.gameObject.activeInHierarchy);

        [Obsolete("GameObject.active is obsolete. Use GameObject.SetActive instead.")]
        public bool active { get => activeInHierarchy; set => SetActive(value); }

        public void SetActive(bool value)
        {
            if (value == activeSelfFlag) return;
            var before = Subtree().Select(g => (g, g.activeInHierarchy)).ToList();
            activeSelfFlag = value;
            foreach (var (g, was) in before)
                if (g.activeInHierarchy != was) g.OnHierarchyActiveChanged(!was);
        }

        internal void OnHierarchyActiveChanged(bool nowActive)
        {
            if (Engine.Building) return;
            foreach (var c in components.ToArray())
            {
                if (!(c is Behaviour b) || c.destroyed) continue;
                if (nowActive)
                {
                    if (b is MonoBehaviour mb && !mb.awoken) { mb.awoken = true; mb.Send("Awake"); }
                    if (b.enabledFlag) b.Send("OnEnable");
                }
                else
                {
                    if (b.enabledFlag) b.Send("OnDisable");
                    if (b is MonoBehaviour mb) mb.StopAllCoroutines();
                }
            }
        }

        internal IEnumerable<GameObject> Subtree()
        {
            yield return this;
            foreach (var child in transform.children.ToArray())
                foreach (var g in child.gameObject.Subtree()) yield return g;
        }

        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));

        public Component GetComponent(Type type)
        {
            foreach (var c in components)
                if (!c.destroyed && type.IsInstanceOfType(c)) return c;
            // On a blank placeholder, a missing engine component is added and returned. Unity's
            // GetComponent never adds a component and would give null here.
            if (blank && Engine.IsEngineType(type)) return AddComponent(Engine.ConcreteFor(type));
            return null;
        }

        public T GetComponentInChildren<T>()
        {
            foreach (var g in Subtree())
            {
                if (!g.activeInHierarchy) continue;
                foreach (var c in g.components)
                    if (!c.destroyed && c is T t) return t;
            }
            return default;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            // RequireComponent attributes are not read, so no required components come along,
            // whereas Unity adds them together with the component.
            var c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            components.Add(c);
            Engine.OnComponentAdded(c);
            return c;
        }

        /// <summary>
        /// A tag that was never set on any object just gives null in this stub, unlike Unity, which
        /// throws for a tag that is not defined.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) =>
            Engine.Tagged(tag).FirstOrDefault(g => g.activeInHierarchy);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public Component GetComponent(Type type) => gameObject.GetComponent(type);
        public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();

        // Calls the message method of that name (Awake, Start, Update, OnEnable ...) if the
        // component declares one; an exception is logged, as the engine does, and the game goes on.
        internal object Send(string message)
        {
            MethodInfo m = Engine.FindMessage(GetType(), message);
            if (m == null) return null;
            try { return m.Invoke(this, null); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); return null; }
        }
    }

    public class Transform : Component, IEnumerable
    {
        internal Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Transform parent { get => parentTransform; set => SetParent(value, true); }
        public int childCount => children.Count;
        public Transform root => parentTransform == null ? this : parentTransform.root;

        public Vector3 position
        {
            get => parentTransform == null ? localPosition : parentTransform.TransformPoint(localPosition);
            set => localPosition = parentTransform == null ? value : parentTransform.InverseTransformPoint(value);
        }

        public Quaternion rotation
        {
            get => parentTransform == null ? localRotation : parentTransform.rotation * localRotation;
            set => localRotation = parentTransform == null ? value : Inverse(parentTransform.rotation) * value;
        }

        public Vector3 localEulerAngles { get => localRotation.eulerAngles; set => localRotation = Quaternion.Euler(value); }

        Vector3 lossyScale => parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale);

        static Quaternion Inverse(Quaternion q) => new Quaternion(-q.x, -q.y, -q.z, q.w);

        public Vector3 TransformPoint(Vector3 p) => position + rotation * Vector3.Scale(lossyScale, p);

        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 local = Inverse(rotation) * (p - position);
            Vector3 s = lossyScale;
            return new Vector3(s.x == 0 ? 0 : local.x / s.x, s.y == 0 ? 0 : local.y / s.y, s.z == 0 ? 0 : local.z / s.z);
        }

        public void SetParent(Transform p) => SetParent(p, true);

        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (p == parentTransform) return;
            Vector3 world = position;
            Quaternion worldRotation = rotation;
            var before = gameObject.Subtree().Select(g => (g, g.activeInHierarchy)).ToList();
            parentTransform?.children.Remove(this);
            parentTransform = p;
            p?.children.Add(this);
            if (worldPositionStays)
            {
                position = world;
                rotation = worldRotation;
            }
            foreach (var (g, was) in before)
                if (g.activeInHierarchy != was) g.OnHierarchyActiveChanged(!was);
        }

        public Transform GetChild(int index)
        {
            // On a blank placeholder, each index past the last child is filled with new blank
            // children named "child n" up to that index. Unity throws "Transform child out of
            // bounds" for any index past childCount.
            while (gameObject.blank && index >= children.Count && index >= 0)
                Engine.Blank("child " + children.Count, this);
            if (index < 0 || index >= children.Count)
                throw new UnityException("Transform child out of bounds");
            return children[index];
        }

        public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));
        public void Translate(Vector3 translation) => position += rotation * translation;

        public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition;
        public Vector2 sizeDelta;
    }

    public class Behaviour : Component
    {
        internal bool enabledFlag = true;

        public bool enabled
        {
            get => enabledFlag;
            set
            {
                if (value == enabledFlag) return;
                enabledFlag = value;
                if (Engine.Building || !gameObject.activeInHierarchy) return;
                if (this is MonoBehaviour mb && !mb.awoken) return;
                Send(value ? "OnEnable" : "OnDisable");
            }
        }

        public bool isActiveAndEnabled => enabledFlag && gameObject.activeInHierarchy;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
        internal string[] messages;

        public Coroutine StartCoroutine(IEnumerator routine) => Coroutines.Start(this, routine, null);

        public Coroutine StartCoroutine(string methodName) => StartCoroutine(methodName, null);

        public Coroutine StartCoroutine(string methodName, object value)
        {
            MethodInfo m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m == null)
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            var routine = (IEnumerator)m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value });
            return Coroutines.Start(this, routine, methodName);
        }

        public void StopCoroutine(string methodName) => Coroutines.Stop(this, c => c.methodName == methodName);
        public void StopCoroutine(IEnumerator routine) => Coroutines.Stop(this, c => c.root == routine);
        public void StopCoroutine(Coroutine routine) => Coroutines.Stop(this, c => c == routine);
        public void StopAllCoroutines() => Coroutines.Stop(this, c => true);
    }

    public class UnityException : Exception
    {
        public UnityException(string message) : base(message) { }
    }

    // Copies a GameObject hierarchy as Instantiate does: the components are made afresh (their
    // field initialisers run) and then take the original's serialized fields (public or
    // [SerializeField]; every field of an engine component). Lists, arrays and [Serializable]
    // classes are copied, references to engine objects inside the copied hierarchy point at the
    // copy, and anything else that the engine would not serialize keeps its fresh value.
    static class Cloner
    {
        public static T Clone<T>(T original, Action<GameObject> place = null) where T : Object
        {
            if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject source = original is Component oc ? oc.gameObject : original as GameObject;
            // Other kinds of Object are refused in this stub, while Unity's Instantiate also
            // copies assets such as a ScriptableObject.
            if (source == null) throw new ArgumentException("Only GameObjects and components can be instantiated here.");

            var map = new Dictionary<Object, Object>();
            bool wasBuilding = Engine.Building;
            Engine.Building = true;
            GameObject copy;
            try
            {
                copy = CreateShell(source, null, map);
                copy.name = source.name + "(Clone)";
                foreach (var pair in map.ToList())
                    if (pair.Key is Component from) CopyFields(from, (Component)pair.Value, map);
                place?.Invoke(copy);
            }
            finally { Engine.Building = wasBuilding; }
            if (!wasBuilding) Engine.AwakeAll(copy.Subtree());
            return (T)map[original];
        }

        static GameObject CreateShell(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            var g = new GameObject(source.name, source.blank) { tag = source.tag, activeSelfFlag = source.activeSelfFlag };
            map[source] = g;
            Transform st = source.transform, gt = g.transform;
            if (st is RectTransform && !(gt is RectTransform))
            {
                gt = new RectTransform { gameObject = g };
                g.components[0] = gt;
            }
            if (st is RectTransform sr && gt is RectTransform gr) { gr.anchoredPosition = sr.anchoredPosition; gr.sizeDelta = sr.sizeDelta; }
            gt.localPosition = st.localPosition;
            gt.localRotation = st.localRotation;
            gt.localScale = st.localScale;
            map[st] = gt;
            if (parent != null) { gt.parentTransform = parent; parent.children.Add(gt); }
            foreach (var c in source.components.Skip(1))
            {
                if (c.destroyed) continue;
                var n = g.AddComponent(c.GetType());
                if (c is Behaviour b) ((Behaviour)n).enabledFlag = b.enabledFlag;
                map[c] = n;
            }
            foreach (var child in st.children)
                CreateShell(child.gameObject, gt, map);
            return g;
        }

        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            for (Type t = from.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour)
                 && t != typeof(Component) && t != typeof(Transform) && t != typeof(RectTransform); t = t.BaseType)
            {
                bool engineType = Engine.IsEngineType(t);
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!engineType && !Serialized(f)) continue;
                    if (!engineType && !IsSerializable(f.FieldType)) continue;
                    f.SetValue(to, CopyValue(f.GetValue(from), map));
                }
            }
        }

        static bool Serialized(FieldInfo f) =>
            !f.IsInitOnly && !f.IsNotSerialized && (f.IsPublic || f.IsDefined(typeof(SerializeField)));

        static bool IsSerializable(Type t)
        {
            if (t.IsArray) return t.GetArrayRank() == 1 && IsSerializableElement(t.GetElementType());
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return IsSerializableElement(t.GetGenericArguments()[0]);
            return IsSerializableElement(t);
        }

        static bool IsSerializableElement(Type t) =>
            t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)
            || (t.IsValueType && !t.IsGenericType) || (t.IsClass && t.IsDefined(typeof(SerializableAttribute), false) && !typeof(Delegate).IsAssignableFrom(t) && !t.IsGenericType);

        static object CopyValue(object v, Dictionary<Object, Object> map)
        {
            switch (v)
            {
                // A null field stays null in the copy, even where its type is a [Serializable]
                // class. Unity's serializer gives such a field a new default instance in the copy.
                case null: return null;
                case Object o: return map.TryGetValue(o, out var m) ? m : o;
                case string _: return v;
                case Array a:
                    var na = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                    for (int i = 0; i < a.Length; i++) na.SetValue(CopyValue(a.GetValue(i), map), i);
                    return na;
                case IList l when v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>):
                    var nl = (IList)Activator.CreateInstance(v.GetType());
                    foreach (var e in l) nl.Add(CopyValue(e, map));
                    return nl;
            }
            Type t = v.GetType();
            if (t.IsValueType || !t.IsDefined(typeof(SerializableAttribute), false)) return v;
            object copy = Activator.CreateInstance(t, true);
            foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                if (Serialized(f) && IsSerializable(f.FieldType)) f.SetValue(copy, CopyValue(f.GetValue(v), map));
            return copy;
        }
    }
}
