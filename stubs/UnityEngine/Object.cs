// The engine stand-in: a plain stand-in for Unity's Object, GameObject, Component and Transform, not Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        static int nextId = 1;
        internal int id = nextId++;
        internal static int NewId() { return nextId++; }
        string objName = "";
        internal bool destroyed;

        public virtual string name { get { return objName; } set { objName = value ?? ""; } }
        public int GetInstanceID() { return id; }

        static bool IsDead(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
        public static bool operator ==(Object a, Object b)
        {
            bool an = IsDead(a), bn = IsDead(b);
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !IsDead(o); }
        public override bool Equals(object other)
        {
            if (other == null) return IsDead(this);
            return other is Object o && this == o;
        }
        public override int GetHashCode() { return id; }
        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t) { if (!IsDead(obj)) EngineLoop.ScheduleDestroy(obj, t); }
        public static void DestroyImmediate(Object obj) { if (!IsDead(obj)) EngineLoop.DestroyNow(obj); }
        public static void DestroyObject(Object obj) { Destroy(obj); }
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            // Marks the topmost object of the hierarchy to be kept, even when target sits under a
            // parent. Unity applies DontDestroyOnLoad only to root objects and warns for any
            // other, keeping nothing.
            if (go != null) go.transform.root.gameObject.keep = true;
        }

        public static Object Instantiate(Object original) { return Cloner.Clone(original, null, null, null); }
        public static Object Instantiate(Object original, Transform parent) { return Cloner.Clone(original, parent, null, null); }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Cloner.Clone(original, null, position, rotation); }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation, Transform parent) { return Cloner.Clone(original, parent, position, rotation); }
        public static T Instantiate<T>(T original) where T : Object { return (T)Cloner.Clone(original, null, null, null); }
        public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)Cloner.Clone(original, parent, null, null); }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object { return (T)Cloner.Clone(original, null, position, rotation); }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object { return (T)Cloner.Clone(original, parent, position, rotation); }

        public static Object FindObjectOfType(Type type) { return FindObjectsOfType(type).FirstOrDefault(); }
        public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
        public static Object[] FindObjectsOfType(Type type)
        {
            var list = new List<Object>();
            foreach (var go in EngineLoop.SceneObjects())
            {
                if (!go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) list.Add(go);
                foreach (var c in go.components)
                    if (type.IsInstanceOfType(c) && !(c is Behaviour b && !b.enabled)) list.Add(c);
            }
            return list.ToArray();
        }
        public static T[] FindObjectsOfType<T>() where T : Object { return FindObjectsOfType(typeof(T)).Cast<T>().ToArray(); }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelfFlag = true;
        internal bool keep;        // DontDestroyOnLoad
        internal bool isAsset;     // a loaded asset (prefab), not in the scene
        internal bool placeholder; // missing art: made up on demand
        Transform tf;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, false, false) { }
        public GameObject(string name, params Type[] components) : this(name, false, false)
        {
            foreach (var t in components) AddComponent(t);
        }
        internal GameObject(string name, bool asAsset, bool asPlaceholder)
        {
            this.name = name;
            isAsset = asAsset;
            placeholder = asPlaceholder;
            tf = new Transform();
            tf.go = this;
            components.Add(tf);
            if (!asAsset) EngineLoop.Register(this);
        }

        public Transform transform { get { return tf; } }
        public GameObject gameObject { get { return this; } }
        /// <summary>
        /// Any string is accepted as a tag here, while Unity throws when a tag that is not defined
        /// in its tag list is set.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        /// <summary>
        /// There is no range check here, while Unity accepts only layers 0 to 31 and logs an error
        /// for any other value.
        /// </summary>
        public int layer { get; set; }
        public bool activeSelf { get { return activeSelfFlag; } }
        public bool activeInHierarchy
        {
            get
            {
                if (destroyed || !activeSelfFlag) return false;
                var p = tf.parentTf;
                return p == null || p.gameObject.activeInHierarchy;
            }
        }
        public bool CompareTag(string t) { return tag == t; }

        public void SetActive(bool value)
        {
            if (activeSelfFlag == value) return;
            bool was = activeInHierarchy;
            activeSelfFlag = value;
            bool now = activeInHierarchy;
            if (was != now) EngineLoop.ActiveChanged(this, now);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            if (type == typeof(Transform)) return tf;
            var c = (Component)Activator.CreateInstance(type, true);
            c.go = this;
            components.Add(c);
            if (placeholder && c is MonoBehaviour) Placeholders.FillFields(c);
            if (!isAsset && activeInHierarchy) EngineLoop.Awaken(c);
            return c;
        }

        public Component GetComponent(Type type)
        {
            foreach (var c in components) if (type.IsInstanceOfType(c)) return c;
            // On a placeholder object, a missing concrete component type is created and attached
            // on the spot, so the lookup does not give null for it. Unity's GetComponent never
            // adds a component and returns null.
            if (placeholder && typeof(Component).IsAssignableFrom(type) && !type.IsAbstract && !type.IsInterface)
                return AddComponent(type);
            return null;
        }
        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component GetComponent(string type)
        {
            foreach (var c in components) if (c.GetType().Name == type || c.GetType().FullName == type) return c;
            return null;
        }
        public Component[] GetComponents(Type type) { return components.Where(type.IsInstanceOfType).ToArray(); }
        public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }
        public void GetComponents<T>(List<T> results) { results.Clear(); results.AddRange(components.OfType<T>()); }

        public Component[] GetComponentsInChildren(Type type, bool includeInactive = false)
        {
            var list = new List<Component>();
            Collect(this, type, includeInactive, list);
            return list.ToArray();
        }
        static void Collect(GameObject go, Type type, bool includeInactive, List<Component> list)
        {
            if (!includeInactive && !go.activeInHierarchy) return;
            foreach (var c in go.components) if (type.IsInstanceOfType(c)) list.Add(c);
            foreach (var ch in go.tf.children.ToArray()) Collect(ch.gameObject, type, includeInactive, list);
        }
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return GetComponentsInChildren(typeof(T), includeInactive).Cast<T>().ToArray(); }
        public void GetComponentsInChildren<T>(bool includeInactive, List<T> results) { results.Clear(); results.AddRange(GetComponentsInChildren<T>(includeInactive)); }
        public Component GetComponentInChildren(Type type, bool includeInactive = false)
        {
            var own = components.FirstOrDefault(type.IsInstanceOfType);
            if (own != null && (includeInactive || activeInHierarchy)) return own;
            return GetComponentsInChildren(type, includeInactive).FirstOrDefault();
        }
        public T GetComponentInChildren<T>(bool includeInactive = false) { return (T)(object)GetComponentInChildren(typeof(T), includeInactive); }
        public Component GetComponentInParent(Type type)
        {
            for (var t = tf; t != null; t = t.parentTf)
                foreach (var c in t.gameObject.components) if (type.IsInstanceOfType(c)) return c;
            return null;
        }
        public T GetComponentInParent<T>() { return (T)(object)GetComponentInParent(typeof(T)); }
        public T[] GetComponentsInParent<T>(bool includeInactive = false)
        {
            var list = new List<T>();
            for (var t = tf; t != null; t = t.parentTf)
                if (includeInactive || t.gameObject.activeInHierarchy) list.AddRange(t.gameObject.components.OfType<T>());
            return list.ToArray();
        }

        public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool any = false;
            foreach (var c in components.ToArray())
                if (c is MonoBehaviour mb && Messages.Call(mb, methodName, value, true)) any = true;
            if (!any && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        /// <summary>An active object by name, or by path ("a/b/c"; a leading '/' means from a root).</summary>
        public static GameObject Find(string name)
        {
            if (name == null) return null;
            bool fromRoot = name.StartsWith("/");
            string path = name.TrimStart('/');
            int slash = path.IndexOf('/');
            foreach (var go in EngineLoop.SceneObjects())
            {
                if (!go.activeInHierarchy) continue;
                if (fromRoot && go.tf.parentTf != null) continue;
                if (slash < 0) { if (go.name == path) return go; }
                else if (go.name == path.Substring(0, slash))
                {
                    var t = go.tf.FindPlain(path.Substring(slash + 1));
                    if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                }
            }
            return null;
        }
        public static GameObject FindGameObjectWithTag(string tag) { return FindGameObjectsWithTag(tag).FirstOrDefault(); }
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return EngineLoop.SceneObjects().Where(g => g.activeInHierarchy && g.tag == tag).ToArray();
        }
    }

    public class Component : Object
    {
        internal GameObject go;
        public GameObject gameObject { get { return go; } }
        public Transform transform { get { return go == null ? null : go.transform; } }
        public override string name { get { return go == null ? "" : go.name; } set { if (go != null) go.name = value; } }
        public string tag { get { return go.tag; } set { go.tag = value; } }
        public bool CompareTag(string t) { return go.tag == t; }
        public Component GetComponent(Type type) { return go.GetComponent(type); }
        public T GetComponent<T>() { return go.GetComponent<T>(); }
        public Component GetComponent(string type) { return go.GetComponent(type); }
        public Component[] GetComponents(Type type) { return go.GetComponents(type); }
        public T[] GetComponents<T>() { return go.GetComponents<T>(); }
        public void GetComponents<T>(List<T> results) { go.GetComponents(results); }
        public Component GetComponentInChildren(Type type, bool includeInactive = false) { return go.GetComponentInChildren(type, includeInactive); }
        public T GetComponentInChildren<T>(bool includeInactive = false) { return go.GetComponentInChildren<T>(includeInactive); }
        public Component[] GetComponentsInChildren(Type type, bool includeInactive = false) { return go.GetComponentsInChildren(type, includeInactive); }
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return go.GetComponentsInChildren<T>(includeInactive); }
        public void GetComponentsInChildren<T>(bool includeInactive, List<T> results) { go.GetComponentsInChildren(includeInactive, results); }
        public Component GetComponentInParent(Type type) { return go.GetComponentInParent(type); }
        public T GetComponentInParent<T>() { return go.GetComponentInParent<T>(); }
        public T[] GetComponentsInParent<T>(bool includeInactive = false) { return go.GetComponentsInParent<T>(includeInactive); }
        public void SendMessage(string methodName) { go.SendMessage(methodName); }
        public void SendMessage(string methodName, object value) { go.SendMessage(methodName, value); }
        public void SendMessage(string methodName, SendMessageOptions options) { go.SendMessage(methodName, options); }
        public void SendMessage(string methodName, object value, SendMessageOptions options) { go.SendMessage(methodName, value, options); }
    }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public class Transform : Component, IEnumerable
    {
        internal Transform parentTf;
        internal readonly List<Transform> children = new List<Transform>();
        Vector3 localPos = Vector3.zero;
        Quaternion localRot = Quaternion.identity;
        Vector3 localScl = Vector3.one;

        public Transform parent { get { return parentTf; } set { SetParent(value, true); } }
        public Transform root { get { var t = this; while (t.parentTf != null) t = t.parentTf; return t; } }
        public int childCount { get { return children.Count; } }
        /// <summary>
        /// An out-of-range index throws the list's ArgumentOutOfRangeException here, while Unity
        /// throws its own UnityException for a child out of bounds.
        /// </summary>
        public Transform GetChild(int index) { return children[index]; }
        public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }

        public void SetParent(Transform p) { SetParent(p, true); }
        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (p == parentTf) return;
            Vector3 wp = position; Quaternion wr = rotation; Vector3 ws = lossyScale;
            bool was = gameObject.activeInHierarchy;
            parentTf?.children.Remove(this);
            parentTf = p;
            p?.children.Add(this);
            if (worldPositionStays)
            {
                position = wp; rotation = wr;
                Vector3 ps = p == null ? Vector3.one : p.lossyScale;
                localScl = new Vector3(Div(ws.x, ps.x), Div(ws.y, ps.y), Div(ws.z, ps.z));
            }
            bool now = gameObject.activeInHierarchy;
            if (was != now) EngineLoop.ActiveChanged(gameObject, now);
        }
        static float Div(float a, float b) { return b == 0 ? a : a / b; }

        public int GetSiblingIndex() { return parentTf == null ? 0 : parentTf.children.IndexOf(this); }

        internal Transform FindPlain(string path)
        {
            Transform t = this;
            foreach (var part in path.Split('/'))
            {
                if (part.Length == 0) continue;
                t = t.children.FirstOrDefault(c => c.name == part);
                if (t == null) return null;
            }
            return t;
        }
        public Transform Find(string path)
        {
            if (path == null) return null;
            var found = FindPlain(path);
            // Unity's Transform.Find returns null when the path is not found. On a placeholder
            // object, this version instead builds each missing child along the path and returns
            // the last one.
            if (found != null || !gameObject.placeholder) return found;
            Transform t = this;
            foreach (var part in path.Split('/'))
            {
                if (part.Length == 0) continue;
                var next = t.children.FirstOrDefault(c => c.name == part);
                t = next ?? Placeholders.MakeChild(t, part);
            }
            return t;
        }

        public Vector3 localPosition { get { return localPos; } set { localPos = value; } }
        public Quaternion localRotation { get { return localRot; } set { localRot = value; } }
        public Vector3 localScale { get { return localScl; } set { localScl = value; } }
        public Vector3 localEulerAngles { get { return localRot.eulerAngles; } set { localRot = Quaternion.Euler(value); } }
        public Vector3 lossyScale { get { return parentTf == null ? localScl : Vector3.Scale(parentTf.lossyScale, localScl); } }
        public Quaternion rotation
        {
            get { return parentTf == null ? localRot : parentTf.rotation * localRot; }
            set { localRot = parentTf == null ? value : Quaternion.Inverse(parentTf.rotation) * value; }
        }
        public Vector3 position
        {
            get { return parentTf == null ? localPos : parentTf.TransformPoint(localPos); }
            set { localPos = parentTf == null ? value : parentTf.InverseTransformPoint(value); }
        }
        public Vector3 right { get { return rotation * Vector3.right; } }
        public Vector3 up { get { return rotation * Vector3.up; } }
        public Vector3 forward { get { return rotation * Vector3.forward; } }

        public Vector3 TransformPoint(Vector3 p) { return position + rotation * Vector3.Scale(lossyScale, p); }
        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 s = lossyScale;
            Vector3 v = Quaternion.Inverse(rotation) * (p - position);
            return new Vector3(Div(v.x, s.x), Div(v.y, s.y), Div(v.z, s.z));
        }
        public void Translate(Vector3 t) { position += rotation * t; }
        public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z)); }
    }

    public class Behaviour : Component
    {
        internal bool enabledFlag = true;
        public bool enabled
        {
            get { return enabledFlag; }
            set
            {
                if (enabledFlag == value) return;
                enabledFlag = value;
                if (go != null && !go.isAsset && go.activeInHierarchy) EngineLoop.EnabledChanged(this, value);
            }
        }
        public bool isActiveAndEnabled { get { return enabledFlag && go != null && go.activeInHierarchy; } }
    }

    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
    /// <summary>
    /// The min, max, header and tooltip arguments are discarded here. Unity's versions keep them in
    /// public readonly fields named min, max, header and tooltip for editor code to read.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)] public sealed class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
    [AttributeUsage(AttributeTargets.Field)] public sealed class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
    [AttributeUsage(AttributeTargets.Field)] public sealed class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }
    [AttributeUsage(AttributeTargets.Method)] public sealed class ContextMenu : Attribute { public ContextMenu(string itemName) { } }
    public sealed class ExecuteInEditMode : Attribute { }
    /// <summary>
    /// The type argument is dropped and AddComponent never reads this attribute, so required
    /// components are not added. Unity adds them when the script is added.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)] public sealed class RequireComponent : Attribute { public RequireComponent(Type t) { } }
}
