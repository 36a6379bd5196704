// The engine stand-in: a plain stand-in for Unity's MonoBehaviour, coroutines and player loop, not Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
        internal List<Coroutine> routines = new List<Coroutine>();
        internal List<InvokeEntry> invokes = new List<InvokeEntry>();

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null) return null;
            if (go == null || !go.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            var co = new Coroutine(this, routine);
            routines.Add(co);
            co.Step();
            return co;
        }
        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
        public Coroutine StartCoroutine(string methodName, object value)
        {
            var m = Messages.Find(GetType(), methodName, value);
            if (m == null) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started!"); return null; }
            var co = StartCoroutine((IEnumerator)m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value }));
            if (co != null) co.methodName = methodName;
            return co;
        }
        public void StopCoroutine(Coroutine routine) { if (routine != null) { routine.done = true; routines.Remove(routine); } }
        public void StopCoroutine(IEnumerator routine)
        {
            foreach (var c in routines.Where(c => c.root == routine).ToList()) StopCoroutine(c);
        }
        public void StopCoroutine(string methodName)
        {
            foreach (var c in routines.Where(c => c.methodName == methodName).ToList()) StopCoroutine(c);
        }
        public void StopAllCoroutines() { foreach (var c in routines.ToList()) StopCoroutine(c); }

        public void Invoke(string methodName, float time) { invokes.Add(new InvokeEntry { name = methodName, at = Time.time + time, rate = -1 }); }
        public void InvokeRepeating(string methodName, float time, float repeatRate) { invokes.Add(new InvokeEntry { name = methodName, at = Time.time + time, rate = repeatRate }); }
        public void CancelInvoke() { invokes.Clear(); }
        public void CancelInvoke(string methodName) { invokes.RemoveAll(i => i.name == methodName); }
        public bool IsInvoking() { return invokes.Count > 0; }
        public bool IsInvoking(string methodName) { return invokes.Any(i => i.name == methodName); }

    }

    internal class InvokeEntry { public string name; public float at; public float rate; }

    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        internal readonly IEnumerator root;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal string methodName;
        internal object waitingOn;
        internal float waitUntil;
        internal int stepFrame = -1;
        internal bool done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine) { this.owner = owner; root = routine; stack.Push(routine); }

        // Is the thing this routine waits on over? (end-of-frame waits are resumed by the loop's own phase.)
        internal bool Ready(bool endOfFrame)
        {
            if (!endOfFrame && stepFrame == Time.frameCount) return false; // resumes no sooner than the next frame
            switch (waitingOn)
            {
                case null: return !endOfFrame;
                case WaitForEndOfFrame _: return endOfFrame;
                case WaitForSeconds _: return !endOfFrame && Time.time >= waitUntil;
                case WaitForSecondsRealtime _: return !endOfFrame && Time.realtimeSinceStartup >= waitUntil;
                case Coroutine c: return !endOfFrame && c.done;
                case AsyncOperation op: return !endOfFrame && op.isDone;
                default: return !endOfFrame;
            }
        }

        // Runs the routine until its next yield.
        internal void Step()
        {
            waitingOn = null;
            // a step made between frames (typed input) belongs to the next frame, as input is read in its Update
            stepFrame = EngineLoop.InFrame ? Time.frameCount : Time.frameCount + 1;
            while (!done)
            {
                if (stack.Count == 0) { Finish(); return; }
                var top = stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); Finish(); return; }
                if (!more) { stack.Pop(); if (stack.Count == 0) { Finish(); return; } continue; }
                object y = top.Current;
                switch (y)
                {
                    case WaitForSeconds w: waitingOn = w; waitUntil = Time.time + w.seconds; return;
                    case WaitForSecondsRealtime w: waitingOn = w; waitUntil = Time.realtimeSinceStartup + w.seconds; return;
                    case Coroutine c: waitingOn = c; return;
                    case AsyncOperation op: waitingOn = op; return;
                    case IEnumerator nested: stack.Push(nested); continue; // WWW, WaitUntil and nested routines
                    default: waitingOn = y is YieldInstruction ? y : null; return;
                }
            }
        }
        void Finish() { done = true; owner.routines.Remove(this); }
    }

    public sealed class WaitForSeconds : YieldInstruction { internal readonly float seconds; public WaitForSeconds(float seconds) { this.seconds = seconds; } }
    public sealed class WaitForSecondsRealtime : YieldInstruction { internal readonly float seconds; public WaitForSecondsRealtime(float time) { seconds = time; } }
    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public void Reset() { }
    }
    public sealed class WaitUntil : CustomYieldInstruction
    {
        readonly Func<bool> predicate;
        public WaitUntil(Func<bool> predicate) { this.predicate = predicate; }
        public override bool keepWaiting { get { return !predicate(); } }
    }

    // Finds and calls messages (Awake, Update, ...) by name, as Unity does.
    internal static class Messages
    {
        static readonly Dictionary<(Type, string), MethodInfo> cache = new Dictionary<(Type, string), MethodInfo>();

        internal static MethodInfo Find(Type type, string name, object arg = null)
        {
            for (var t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (var m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name != name || m.IsGenericMethodDefinition) continue;
                    var ps = m.GetParameters();
                    if (ps.Length == 0) return m;
                    if (ps.Length == 1 && (arg == null || ps[0].ParameterType.IsInstanceOfType(arg))) return m;
                }
            }
            return null;
        }
        static MethodInfo Cached(Type type, string name)
        {
            if (!cache.TryGetValue((type, name), out var m))
            {
                m = Find(type, name);
                if (m != null && m.GetParameters().Length != 0) m = null;
                cache[(type, name)] = m;
            }
            return m;
        }
        internal static bool Has(MonoBehaviour mb, string name) { return Cached(mb.GetType(), name) != null; }

        // Calls a plain message; a message returning IEnumerator (e.g. Start) runs as a coroutine.
        internal static void Send(MonoBehaviour mb, string name)
        {
            var m = Cached(mb.GetType(), name);
            if (m == null) return;
            try
            {
                var r = m.Invoke(mb, null);
                if (r is IEnumerator e) mb.StartCoroutine(e);
            }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
            catch (Exception e) { Debug.LogException(e); }
        }

        internal static bool Call(MonoBehaviour mb, string name, object value, bool logErrors)
        {
            var m = Find(mb.GetType(), name, value);
            if (m == null) return false;
            try
            {
                var r = m.Invoke(mb, m.GetParameters().Length == 0 ? null : new[] { value });
                if (r is IEnumerator e) mb.StartCoroutine(e);
            }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
            return true;
        }
    }

    /// <summary>The frame loop the host drives (Unity's player loop, plainly).</summary>
    public static class EngineLoop
    {
        static readonly List<GameObject> scene = new List<GameObject>();
        static readonly List<(Object obj, float at)> pendingDestroy = new List<(Object, float)>();
        static float fixedAccumulator;
        static string pendingScene;

        /// <summary>Raised when the game loads a scene, after what was not kept is destroyed; the host builds the scene's roots.</summary>
        public static event Action<string> SceneLoaded;

        /// <summary>Every live GameObject in the scene (not loaded assets), in creation order.</summary>
        public static IReadOnlyList<GameObject> AllObjects { get { return SceneObjects(); } }
        /// <summary>The scene's root objects.</summary>
        public static GameObject[] Roots { get { return SceneObjects().Where(g => g.transform.parent == null).ToArray(); } }
        /// <summary>The name of the last scene loaded.</summary>
        public static string CurrentScene { get; private set; } = "";

        internal static List<GameObject> SceneObjects() { scene.RemoveAll(g => g.destroyed); return scene.ToList(); }
        internal static void Register(GameObject go) { scene.Add(go); }
        static AsyncOperation pendingOp;
        internal static AsyncOperation RequestScene(string name)
        {
            pendingScene = name;
            // Requests made before the load share one AsyncOperation and only the last scene named
            // loads, while Unity's LoadSceneAsync returns a separate operation for each request.
            return pendingOp ??= new AsyncOperation { isDone = false };
        }

        /// <summary>Makes a blank placeholder GameObject in the scene (missing art): its missing children and components are made on demand.</summary>
        public static GameObject CreatePlaceholder(string name) { return new GameObject(name, false, true); }
        /// <summary>Makes a blank placeholder asset (a prefab a scene refers to: not in the scene, no messages until instantiated).</summary>
        public static GameObject CreatePlaceholderAsset(string name) { return new GameObject(name, true, true); }

        /// <summary>As a scene load does: the component is made, its serialized fields are set (<paramref name="deserialize"/>), then Awake.
        /// <paramref name="given"/>: the fields the scene sets (left as it sets them, even empty, when the rest is missing art).</summary>
        public static Component AddComponent(GameObject go, Type type, Action<Component> deserialize, ICollection<string> given = null)
        {
            if (deserialize == null) return go.AddComponent(type);
            return Load(new[] { (go, type, true, deserialize, given) })[0];
        }

        /// <summary>As a scene load does with its scripts: all of them are made, then each one's serialized fields are set
        /// (<c>deserialize</c>: its references reach any of them), then the active ones awake, in the order given (a script
        /// switched off in the scene awakes without OnEnable).</summary>
        public static Component[] Load(IList<(GameObject go, Type type, bool enabled, Action<Component> deserialize, ICollection<string> given)> scripts)
        {
            var made = new Component[scripts.Count];
            for (int i = 0; i < made.Length; i++)
            {
                var c = made[i] = (Component)Activator.CreateInstance(scripts[i].type, true);
                c.go = scripts[i].go;
                c.go.components.Add(c);
                if (c is Behaviour b) b.enabledFlag = scripts[i].enabled;
            }
            for (int i = 0; i < made.Length; i++)
            {
                scripts[i].deserialize(made[i]);
                if (made[i].go.placeholder && made[i] is MonoBehaviour) Placeholders.FillFields(made[i], scripts[i].given);
            }
            foreach (var c in made) if (!c.destroyed && !c.go.isAsset && c.go.activeInHierarchy) Awaken(c);
            return made;
        }

        /// <summary>Finds a scene object by path from a root ("UI Root/Camera/Panel"), else from any object named as its first part, active or not.</summary>
        public static GameObject FindByPath(string path)
        {
            var parts = path.Trim('/').Split(new[] { '/' }, 2);
            foreach (var r in Roots.Concat(SceneObjects()))
            {
                if (r.name != parts[0]) continue;
                if (parts.Length == 1) return r;
                var t = r.transform.FindPlain(parts[1]);
                if (t != null) return t.gameObject;
            }
            return null;
        }

        internal static void Awaken(Component c)
        {
            if (c is MonoBehaviour mb && !mb.awoken)
            {
                mb.awoken = true;
                Messages.Send(mb, "Awake");
                if (mb.enabledFlag && !mb.destroyed && mb.go.activeInHierarchy) Messages.Send(mb, "OnEnable");
            }
        }

        internal static void ActiveChanged(GameObject go, bool nowActive)
        {
            foreach (var c in go.components.ToArray())
            {
                if (!(c is MonoBehaviour mb) || mb.destroyed) continue;
                if (nowActive)
                {
                    if (!mb.awoken) Awaken(mb);
                    else if (mb.enabledFlag) Messages.Send(mb, "OnEnable");
                }
                else if (mb.awoken && mb.enabledFlag)
                {
                    Messages.Send(mb, "OnDisable");
                    mb.StopAllCoroutines();
                }
            }
            foreach (var ch in go.transform.children.ToArray())
                if (ch.gameObject.activeSelf) ActiveChanged(ch.gameObject, nowActive);
        }

        internal static void EnabledChanged(Behaviour b, bool now)
        {
            if (!(b is MonoBehaviour mb)) return;
            if (!mb.awoken) { if (now) Awaken(mb); return; }
            Messages.Send(mb, now ? "OnEnable" : "OnDisable");
        }

        static readonly HashSet<GameObject> dying = new HashSet<GameObject>();
        internal static void ScheduleDestroy(Object o, float t) { pendingDestroy.Add((o, Time.time + t)); }

        internal static void DestroyNow(Object o)
        {
            if (o.destroyed) return;
            // A Transform passed here destroys its whole GameObject, unlike Unity, which refuses
            // to destroy a Transform and logs an error.
            if (o is GameObject go)
            {
                // As in Unity, the whole hierarchy gets its OnDisable and OnDestroy while all of it can still be reached;
                // only then is it gone.
                if (!dying.Add(go)) return;
                var all = new List<GameObject>();
                void Collect(GameObject g) { all.Add(g); foreach (var ch in g.transform.children.ToArray()) Collect(ch.gameObject); }
                Collect(go);
                var active = all.ToDictionary(g => g, g => g.activeInHierarchy);
                foreach (var g in all)
                    foreach (var c in g.components.ToArray())
                        if (c is MonoBehaviour mb && mb.awoken && active[g] && mb.enabledFlag && !mb.destroyed) Messages.Send(mb, "OnDisable");
                foreach (var g in all)
                    foreach (var c in g.components.ToArray())
                        if (c is MonoBehaviour mb && mb.awoken && !mb.destroyed)
                        {
                            Messages.Send(mb, "OnDestroy");
                            mb.StopAllCoroutines(); mb.CancelInvoke();
                        }
                foreach (var g in all)
                {
                    foreach (var c in g.components) c.destroyed = true;
                    g.destroyed = true;
                }
                go.transform.parentTf?.children.Remove(go.transform);
                dying.Remove(go);
            }
            else if (o is Transform tr) { DestroyNow(tr.gameObject); }
            else if (o is Component c)
            {
                if (c is MonoBehaviour mb && mb.awoken)
                {
                    if (mb.go.activeInHierarchy && mb.enabledFlag) Messages.Send(mb, "OnDisable");
                    Messages.Send(mb, "OnDestroy");
                    mb.StopAllCoroutines(); mb.CancelInvoke();
                }
                c.go?.components.Remove(c);
                c.destroyed = true;
            }
            else o.destroyed = true;
        }

        static IEnumerable<MonoBehaviour> Live()
        {
            foreach (var go in SceneObjects())
            {
                if (!go.activeInHierarchy) continue;
                foreach (var c in go.components.ToArray())
                    if (c is MonoBehaviour mb && mb.enabledFlag && mb.awoken && !mb.destroyed) yield return mb;
            }
        }
        static void Each(string message)
        {
            foreach (var mb in Live().ToList())
                if (!mb.destroyed && mb.isActiveAndEnabled && mb.started) Messages.Send(mb, message);
        }

        /// <summary>Runs one frame: Start where due, FixedUpdate, Update, coroutines, invokes, LateUpdate, end-of-frame routines, destroys, scene load.</summary>
        public static void Frame(float deltaTime)
        {
            InFrame = true;
            try { RunFrame(deltaTime); } finally { InFrame = false; }
        }
        /// <summary>Whether a frame is running (false while the host runs typed input between frames).</summary>
        internal static bool InFrame;
        static void RunFrame(float deltaTime)
        {
            Time.Advance(deltaTime);

            foreach (var mb in Live().ToList())
                if (!mb.started && !mb.destroyed && mb.isActiveAndEnabled) { mb.started = true; Messages.Send(mb, "Start"); }

            fixedAccumulator += Time.deltaTime;
            // At most five fixed steps run per frame, and a backlog of more than one step is then
            // dropped, while Unity bounds the catch-up through Time.maximumDeltaTime instead.
            for (int i = 0; i < 5 && fixedAccumulator >= Time.fixedDeltaTime && Time.fixedDeltaTime > 0; i++)
            {
                fixedAccumulator -= Time.fixedDeltaTime;
                Each("FixedUpdate");
                Physics2D.Step();
            }
            if (fixedAccumulator > Time.fixedDeltaTime) fixedAccumulator = 0;

            Each("Update");
            RunInvokes();
            RunCoroutines(false);
            Each("LateUpdate");
            RunCoroutines(true);
            RunDestroys();
            RunSceneLoad();
        }

        // Invokes go on while a behaviour is disabled, as in Unity; not while its object is inactive.
        static void RunInvokes()
        {
            // as in Unity, an Invoke runs on even when its object is inactive (a coroutine stops, an invoke does not)
            var all = SceneObjects().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
            foreach (var mb in all)
            {
                if (mb.destroyed) continue;
                foreach (var inv in mb.invokes.ToList())
                {
                    if (inv.at > Time.time || !mb.invokes.Contains(inv)) continue;
                    if (inv.rate > 0) inv.at += inv.rate; else mb.invokes.Remove(inv);
                    if (!Messages.Call(mb, inv.name, null, true))
                        Debug.LogError("Trying to Invoke method: " + mb.GetType().Name + "." + inv.name + " couldn't be called.");
                }
            }
        }

        static void RunCoroutines(bool endOfFrame)
        {
            foreach (var go in SceneObjects())
            {
                if (!go.activeInHierarchy) continue;
                foreach (var c in go.components.ToArray())
                {
                    if (!(c is MonoBehaviour mb) || mb.destroyed) continue;
                    foreach (var co in mb.routines.ToList())
                        if (!co.done && co.Ready(endOfFrame)) co.Step();
                }
            }
        }

        static void RunDestroys()
        {
            var due = pendingDestroy.Where(p => p.at <= Time.time).ToList();
            pendingDestroy.RemoveAll(p => p.at <= Time.time);
            foreach (var p in due) DestroyNow(p.obj);
        }

        static void RunSceneLoad()
        {
            if (pendingScene == null) return;
            string name = pendingScene;
            pendingScene = null;
            foreach (var r in Roots) if (!r.keep) DestroyNow(r);
            CurrentScene = name;
            SceneLoaded?.Invoke(name);
            if (pendingOp != null) { pendingOp.isDone = true; pendingOp = null; }
        }
    }

    // Missing art: placeholders made on demand.
    internal static class Placeholders
    {
        internal static Transform MakeChild(Transform parent, string name)
        {
            var go = new GameObject(name, parent.gameObject.isAsset, true);
            go.transform.parentTf = parent;
            parent.children.Add(go.transform);
            return go.transform;
        }

        static int depth;
        internal static void FillFields(Component c, ICollection<string> given = null)
        {
            if (depth > 8) return; // a script whose fields hold its own type
            depth++;
            try { Fill(c, given); } finally { depth--; }
        }
        static void Fill(Component c, ICollection<string> given)
        {
            for (var t = c.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
                    if (f.GetCustomAttribute<NonSerializedAttribute>() != null) continue;
                    if (given != null && given.Contains(f.Name)) continue;
                    // As Unity's deserialization leaves them, a serialized array or list is never null: empty here.
                    if (f.FieldType.IsArray && f.FieldType.GetArrayRank() == 1 && f.GetValue(c) == null)
                    { f.SetValue(c, Array.CreateInstance(f.FieldType.GetElementType(), 0)); continue; }
                    if (f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>) && f.GetValue(c) == null)
                    { f.SetValue(c, Activator.CreateInstance(f.FieldType)); continue; }
                    // Unity serializes a string field as "" (never null)
                    if (f.FieldType == typeof(string) && f.GetValue(c) == null) { f.SetValue(c, ""); continue; }
                    // and a field of a game's own [Serializable] class is never null: a new instance here
                    if (f.FieldType.IsClass && !typeof(Object).IsAssignableFrom(f.FieldType) && !typeof(Delegate).IsAssignableFrom(f.FieldType)
                        && f.FieldType.Assembly != typeof(object).Assembly && f.FieldType.IsSerializable
                        && f.FieldType.GetConstructor(Type.EmptyTypes) != null && f.GetValue(c) == null)
                    { f.SetValue(c, Activator.CreateInstance(f.FieldType)); continue; }
                    bool isGo = f.FieldType == typeof(GameObject);
                    bool isComp = typeof(Component).IsAssignableFrom(f.FieldType) && !f.FieldType.IsAbstract;
                    if (!isGo && !isComp) continue;
                    if (f.GetValue(c) is Object cur && cur) continue;
                    var parentTf = c.transform;
                    var child = parentTf.FindPlain(f.Name) ?? MakeChild(parentTf, f.Name);
                    f.SetValue(c, isGo ? (object)child.gameObject : child.gameObject.GetComponent(f.FieldType));
                }
            }
        }
    }

    // Instantiate: a deep copy of the hierarchy and of the components' fields, references into the copy remapped.
    internal static class Cloner
    {
        internal static Object Clone(Object original, Transform parent, Vector3? pos, Quaternion? rot)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject srcGo = original as GameObject ?? (original as Component)?.gameObject;
            if (srcGo == null) return (Object)CloneObject(original);

            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            var copy = CopyTree(srcGo, map);
            copy.name = srcGo.name + "(Clone)";
            if (parent != null) copy.transform.SetParent(parent, false);
            if (pos.HasValue) copy.transform.position = pos.Value;
            if (rot.HasValue) copy.transform.rotation = rot.Value;
            foreach (var kv in map)
                if (kv.Key is Component src && !(src is Transform)) CopyFields(src, (Component)kv.Value, map);
            if (copy.activeInHierarchy) EngineLoop.ActiveChanged(copy, true);
            return (Object)map[original];
        }

        static GameObject CopyTree(GameObject src, Dictionary<object, object> map)
        {
            var go = new GameObject(src.name, false, src.placeholder);
            go.tag = src.tag; go.layer = src.layer; go.activeSelfFlag = src.activeSelfFlag;
            map[src] = go; map[src.transform] = go.transform;
            go.transform.localPosition = src.transform.localPosition;
            go.transform.localRotation = src.transform.localRotation;
            go.transform.localScale = src.transform.localScale;
            foreach (var c in src.components)
            {
                if (c is Transform) continue;
                // As Unity does, the copy's script is made through its constructor (a view's constructor that keeps
                // `Instance = this` then names the copy); the fields are copied over afterwards.
                var nc = c.GetType().GetConstructor(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
                    ? (Component)Activator.CreateInstance(c.GetType(), true)
                    : (Component)System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(c.GetType());
                InitEngineFields(nc);
                nc.go = go;
                if (nc is Behaviour b) b.enabledFlag = ((Behaviour)c).enabledFlag;
                go.components.Add(nc);
                map[c] = nc;
            }
            foreach (var ch in src.transform.children)
            {
                var cc = CopyTree(ch.gameObject, map);
                cc.transform.parentTf = go.transform;
                go.transform.children.Add(cc.transform);
            }
            return go;
        }

        // A component made without its constructor still needs the engine's own fields.
        static void InitEngineFields(Component c)
        {
            c.id = Object.NewId();
            if (c is MonoBehaviour mb) { mb.routines = new List<Coroutine>(); mb.invokes = new List<InvokeEntry>(); }
        }

        static bool IsEngineBase(Type t) { return t == typeof(Object) || t == typeof(Component) || t == typeof(Behaviour) || t == typeof(MonoBehaviour); }

        static void CopyFields(Component src, Component dst, Dictionary<object, object> map)
        {
            for (var t = src.GetType(); t != null && !IsEngineBase(t); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // Unity does not serialize a field of a game's own class that is not [Serializable] (e.g. a sheep's
                    // BuffList): the copy keeps what its constructor gave it, it does not share the original's
                    if (f.FieldType.IsClass && !f.FieldType.IsSerializable && !typeof(Object).IsAssignableFrom(f.FieldType) && !typeof(Delegate).IsAssignableFrom(f.FieldType)
                        && f.FieldType.Assembly != typeof(object).Assembly) continue;
                    // Every instance field of the script's own classes is copied, private ones
                    // without [SerializeField] and [NonSerialized] ones included, while Unity's
                    // Instantiate copies only serialized fields and leaves the rest as the
                    // constructor and field initializers set them.
                    f.SetValue(dst, Remap(f.GetValue(src), map));
                }
        }

        static object Remap(object v, Dictionary<object, object> map)
        {
            if (v == null) return null;
            if (map.TryGetValue(v, out var m)) return m;
            if (v is Array arr && !arr.GetType().GetElementType().IsValueType)
            {
                var na = (Array)arr.Clone();
                for (int i = 0; i < na.Length; i++) na.SetValue(Remap(arr.GetValue(i), map), i);
                return na;
            }
            if (v is Array va) return va.Clone();
            var vt = v.GetType();
            if (vt.IsGenericType && vt.GetGenericTypeDefinition() == typeof(List<>))
            {
                var nl = (IList)Activator.CreateInstance(vt);
                foreach (var e in (IList)v) nl.Add(Remap(e, map));
                return nl;
            }
            if (vt.IsClass && vt.IsSerializable && !(v is Object) && !(v is string) && !(v is Delegate))
            {
                // a serializable class (e.g. NGUI's EventDelegate) is copied by value as Unity does, when it refers into the copy
                var fs = vt.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                // A serializable class holding no reference into the copy, a Dictionary among
                // them, is shared with the original here, while Unity's Instantiate gives the copy
                // its own instance, or the constructor's one for a type it does not serialize.
                if (!fs.Any(f => f.GetValue(v) is Object r && map.ContainsKey(r))) return v;
                var nc = System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(vt);
                foreach (var f in fs) f.SetValue(nc, Remap(f.GetValue(v), map));
                return nc;
            }
            return v;
        }

        static object CloneObject(Object o)
        {
            var copy = (Object)System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(o.GetType());
            for (var t = o.GetType(); t != null && t != typeof(object); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    f.SetValue(copy, f.GetValue(o));
            copy.id = Object.NewId();
            copy.name = o.name + "(Clone)";
            return copy;
        }
    }
}
