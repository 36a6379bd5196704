// The engine stand-in: a plain stand-in for Unity's AssetBundle, Resources and scenes, not Unity.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace UnityEngine
{
    public class AsyncOperation : YieldInstruction
    {
        // As in Unity, a load is never done in the frame that asked for it: it is done from the next frame on.
        readonly int startFrame = Time.frameCount;
        bool? done;
        public bool isDone { get { return done ?? Time.frameCount > startFrame; } internal set { done = value; } }
        public float progress { get { return isDone ? 1f : 0f; } }
        public int priority { get; set; }
        public bool allowSceneActivation { get; set; } = true;
    }
    public class AssetBundleCreateRequest : AsyncOperation { public AssetBundle assetBundle { get; internal set; } }
    public class AssetBundleRequest : AsyncOperation
    {
        public Object asset { get; internal set; }
        public Object[] allAssets { get; internal set; }
    }
    public class ResourceRequest : AsyncOperation { public Object asset { get; internal set; } }

    public class TextAsset : Object
    {
        readonly byte[] data;
        public TextAsset(string text) { data = Encoding.UTF8.GetBytes(text ?? ""); }
        internal TextAsset(byte[] bytes) { data = bytes; }
        public string text { get { return Encoding.UTF8.GetString(data); } }
        public byte[] bytes { get { return data; } }
        public override string ToString() { return text; }
    }

    public struct Hash128
    {
        readonly uint a, b, c, d;
        public Hash128(uint u32_0, uint u32_1, uint u32_2, uint u32_3) { a = u32_0; b = u32_1; c = u32_2; d = u32_3; }
        public static bool operator ==(Hash128 x, Hash128 y) { return x.a == y.a && x.b == y.b && x.c == y.c && x.d == y.d; }
        public static bool operator !=(Hash128 x, Hash128 y) { return !(x == y); }
        public override bool Equals(object o) { return o is Hash128 h && this == h; }
        public override int GetHashCode() { return HashCode.Combine(a, b, c, d); }
        public override string ToString() { return a.ToString("x8") + b.ToString("x8") + c.ToString("x8") + d.ToString("x8"); }
        internal static Hash128 Of(string s)
        {
            var h = System.Security.Cryptography.MD5.HashData(Encoding.UTF8.GetBytes(s));
            return new Hash128(BitConverter.ToUInt32(h, 0), BitConverter.ToUInt32(h, 4), BitConverter.ToUInt32(h, 8), BitConverter.ToUInt32(h, 12));
        }
    }

    /// <summary>Built from a bundle line `AssetBundleManifest UnityEngine.AssetBundleManifest bundle[:dep,dep] ...`.</summary>
    public class AssetBundleManifest : Object
    {
        internal readonly Dictionary<string, string[]> bundles = new Dictionary<string, string[]>();
        public string[] GetAllAssetBundles() { return bundles.Keys.ToArray(); }
        public string[] GetDirectDependencies(string assetBundleName) { return bundles.TryGetValue(assetBundleName, out var d) ? d : new string[0]; }
        public string[] GetAllDependencies(string assetBundleName)
        {
            var all = new List<string>(); var todo = new Stack<string>(GetDirectDependencies(assetBundleName));
            while (todo.Count > 0) { var n = todo.Pop(); if (all.Contains(n)) continue; all.Add(n); foreach (var d in GetDirectDependencies(n)) todo.Push(d); }
            return all.ToArray();
        }
        public Hash128 GetAssetBundleHash(string assetBundleName) { return bundles.ContainsKey(assetBundleName) ? Hash128.Of(assetBundleName) : default; }
    }

    /// <summary>
    /// In its plainest form a text file, one asset a line: `assetName Namespace.ScriptType [more types]`.
    /// LoadAsset gives a placeholder GameObject named after the asset with those scripts on its root; a line
    /// `assetName/child/path Namespace.ScriptType ...` names an object inside it (made in line order) and its scripts.
    /// A word `field=path,path,...` on a line fills that serialized array field of the line's script with the objects
    /// at those paths inside the prefab (or their components of the element type), as the editor's inspector does.
    /// A word `field=value` sets a plain (bool, number) serialized field of the line's script, e.g. `hideInactive=true`.
    /// A word `tag=name` sets the object's tag.
    /// A word `event=method` or `event=method(path)` adds to an event list of the line's script (e.g. a UIButton's `onClick`)
    /// a call of that method of the prefab root's script (none has it: of the nearest parent's script that has it), with the
    /// object at path as its argument, as the inspector wires it.
    /// A word `inactive` on a child line: that object is saved inactive in the prefab.
    /// A word in double quotes is one word (a name with spaces, e.g. `"Email/content/Scroll View" UIScrollView`).
    /// </summary>
    public class AssetBundle : Object
    {
        readonly Dictionary<string, string[]> entries = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);

        AssetBundle(string text)
        {
            foreach (var raw in text.Split('\n'))
            {
                var parts = System.Text.RegularExpressions.Regex.Matches(raw.Trim(), "\"[^\"]*\"|\\S+").Select(m => m.Value.Trim('"')).ToArray();
                if (parts.Length == 0 || parts[0].StartsWith("#")) continue;
                entries[parts[0]] = parts.Skip(1).ToArray();
            }
        }

        public static AssetBundle LoadFromFile(string path)
        {
            if (!File.Exists(path)) { Debug.LogError("Unable to open archive file: " + path); return null; }
            var ab = new AssetBundle(File.ReadAllText(path)); ab.name = Path.GetFileName(path); return ab;
        }
        public static AssetBundleCreateRequest LoadFromFileAsync(string path) { return new AssetBundleCreateRequest { assetBundle = LoadFromFile(path) }; }
        public static AssetBundle LoadFromMemory(byte[] binary) { return binary == null ? null : new AssetBundle(Encoding.UTF8.GetString(binary)); }


        public Object LoadAsset(string name) { return LoadAsset(name, typeof(Object)); }
        public T LoadAsset<T>(string name) where T : Object { return LoadAsset(name, typeof(T)) as T; }
        public Object LoadAsset(string name, Type type)
        {
            if (name == null || !entries.TryGetValue(name, out var types)) return null;
            if (!loaded.TryGetValue(name, out var asset))
            {
                loaded[name] = asset = Make(name, types);
                // Lines `asset/child/path Script ...` name objects inside the prefab that the code walks (GetChild) and their scripts.
                if (asset is GameObject root)
                {
                    var lines = new List<(GameObject, string[])> { (root, types) };
                    foreach (var e in entries.Where(e => e.Key.StartsWith(name + "/", StringComparison.OrdinalIgnoreCase)))
                    {
                        var child = root.transform.Find(e.Key.Substring(name.Length + 1)).gameObject;
                        lines.Add((child, e.Value));
                        foreach (var tn in e.Value.Where(w => !w.Contains('=') && w != "inactive"))
                        {
                            var t = FindType(tn);
                            if (t == null || !typeof(Component).IsAssignableFrom(t)) { Debug.LogWarning("AssetBundle: no script type " + tn + " for " + e.Key); continue; }
                            child.AddComponent(t);
                        }
                    }
                    foreach (var (go, words) in lines) SetArrays(root, go, words);
                    // The word `inactive`: the object is saved inactive in the prefab (e.g. a template's parts that the code switches on).
                    foreach (var (go, words) in lines) if (go != root && words.Contains("inactive")) go.SetActive(false);
                }
            }
            if (asset != null && !type.IsInstanceOfType(asset))
                return asset is GameObject g && typeof(Component).IsAssignableFrom(type) ? g.GetComponent(type) : null;
            return asset;
        }
        public Object[] LoadAllAssets() { return entries.Keys.Where(n => !n.Contains('/')).Select(n => LoadAsset(n)).Where(a => a != null).ToArray(); }
        public T[] LoadAllAssets<T>() where T : Object { return LoadAllAssets().OfType<T>().ToArray(); }
        public AssetBundleRequest LoadAssetAsync(string name) { var a = LoadAsset(name); return new AssetBundleRequest { asset = a, allAssets = new[] { a } }; }
        public AssetBundleRequest LoadAssetAsync<T>(string name) where T : Object { var a = LoadAsset<T>(name); return new AssetBundleRequest { asset = a, allAssets = new Object[] { a } }; }
        public AssetBundleRequest LoadAllAssetsAsync() { var all = LoadAllAssets(); return new AssetBundleRequest { asset = all.FirstOrDefault(), allAssets = all }; }
        public AssetBundleRequest LoadAllAssetsAsync<T>() where T : Object { var all = LoadAllAssets<T>(); return new AssetBundleRequest { asset = all.FirstOrDefault(), allAssets = all }; }
        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects) foreach (var a in loaded.Values) if (a != null) a.destroyed = true;
            loaded.Clear();
            destroyed = true;
        }

        static Object Make(string name, string[] types)
        {
            if (types.Length > 0 && (types[0] == "UnityEngine.AssetBundleManifest" || types[0] == "AssetBundleManifest"))
            {
                var m = new AssetBundleManifest { name = name };
                foreach (var t in types.Skip(1))
                {
                    var kv = t.Split(':');
                    m.bundles[kv[0]] = kv.Length > 1 ? kv[1].Split(',', StringSplitOptions.RemoveEmptyEntries) : new string[0];
                }
                return m;
            }
            var go = new GameObject(name, true, true);
            foreach (var tn in types.Where(w => !w.Contains('=')))
            {
                var t = FindType(tn);
                if (t == null || !typeof(Component).IsAssignableFrom(t)) { Debug.LogWarning("AssetBundle: no script type " + tn + " for " + name); continue; }
                go.AddComponent(t);
            }
            return go;
        }

        /// <summary>Each word `field=path,...` of a line: the serialized array field of the object's script, filled (a field
        /// that is no array gets the one object at its path), or `field=value`: a plain field set.</summary>
        static void SetArrays(GameObject root, GameObject go, string[] words)
        {
            foreach (var word in words.Where(w => w.Contains('=')))
            {
                var kv = word.Split('=', 2);
                var paths = kv[1].Split(',', StringSplitOptions.RemoveEmptyEntries);
                if (kv[0] == "tag") { go.tag = kv[1]; continue; }   // the object's tag, as set in the inspector
                var field = go.GetComponents<MonoBehaviour>().SelectMany(c => Fields(c.GetType()).Select(f => (c, f))).FirstOrDefault(x => x.f.Name == kv[0]);
                if (field.f == null) { Debug.LogWarning("AssetBundle: no field " + kv[0] + " on " + go.name); continue; }
                if (field.f.FieldType.IsPrimitive) { field.f.SetValue(field.c, Convert.ChangeType(kv[1], field.f.FieldType, System.Globalization.CultureInfo.InvariantCulture)); continue; }
                if (field.f.FieldType.IsGenericType && field.f.GetValue(field.c) is System.Collections.IList events)
                {
                    // an NGUI event list (e.g. a UIButton's onClick) as the inspector wires it: `method` or `method(path)`, the method of
                    // the prefab root's script that has it, its argument the object at path (its component of the parameter's type)
                    var call = System.Text.RegularExpressions.Regex.Match(kv[1], @"^(\w+)(?:\((.*)\))?$");
                    var script = root.GetComponents<MonoBehaviour>().FirstOrDefault(c => c.GetType().GetMethod(call.Groups[1].Value) != null);
                    // none there: the nearest parent's script that has it (e.g. a list item template's own button)
                    for (var up = go.transform.parent; script == null && up != null && up != root.transform; up = up.parent)
                        script = up.GetComponents<MonoBehaviour>().FirstOrDefault(c => c.GetType().GetMethod(call.Groups[1].Value) != null);
                    if (script == null) { Debug.LogWarning("AssetBundle: no script with " + kv[1] + " on " + root.name); continue; }
                    var del = Activator.CreateInstance(field.f.FieldType.GetGenericArguments()[0]);
                    del.GetType().GetField("target").SetValue(del, script);
                    del.GetType().GetField("methodName").SetValue(del, call.Groups[1].Value);
                    var ps = script.GetType().GetMethod(call.Groups[1].Value).GetParameters();
                    if (call.Groups[2].Success && ps.Length == 1)
                    {
                        var arg = root.transform.Find(call.Groups[2].Value).gameObject;
                        del.GetType().GetField("parameters").SetValue(del, new object[] { ps[0].ParameterType == typeof(GameObject) ? arg : (object)arg.GetComponent(ps[0].ParameterType) });
                    }
                    events.Add(del);
                    continue;
                }
                if (!field.f.FieldType.IsArray)
                {
                    // a single reference (e.g. a template object): the one object at that path
                    var one = root.transform.Find(paths[0]).gameObject;
                    field.f.SetValue(field.c, field.f.FieldType == typeof(GameObject) ? one : (object)one.GetComponent(field.f.FieldType));
                    continue;
                }
                var type = field.f.FieldType.GetElementType();
                var array = Array.CreateInstance(type, paths.Length);
                for (int i = 0; i < paths.Length; i++)
                {
                    var target = root.transform.Find(paths[i]).gameObject;
                    array.SetValue(type == typeof(GameObject) ? target : (object)target.GetComponent(type), i);
                }
                field.f.SetValue(field.c, array);
            }
        }

        static IEnumerable<System.Reflection.FieldInfo> Fields(Type t)
        {
            for (; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (var f in t.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly))
                    yield return f;
        }

        internal static Type FindType(string name)
        {
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                var t = asm.GetType(name, false);
                if (t != null) return t;
            }
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] all;
                try { all = asm.GetTypes(); } catch (System.Reflection.ReflectionTypeLoadException e) { all = e.Types.Where(x => x != null).ToArray(); }
                var t = all.FirstOrDefault(x => x.Name == name);
                if (t != null) return t;
            }
            return null;
        }
    }

    /// <summary>Files under Application.dataPath/Resources: text files load as TextAsset; a prefab is a `.prefab` file in the bundle form
    /// (its root's scripts); a GameObject no file provides is a blank placeholder.</summary>
    public static class Resources
    {
        static readonly Dictionary<string, GameObject> placeholders = new Dictionary<string, GameObject>();

        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }
        public static Object Load(string path, Type type)
        {
            if (path == null) return null;
            string root = Path.Combine(Application.dataPath, "Resources");
            if (type == typeof(TextAsset) || type == typeof(Object))
            {
                foreach (var ext in new[] { ".txt", ".json", ".bytes", ".xml", ".csv", "" })
                {
                    var f = Path.Combine(root, path + ext);
                    if (File.Exists(f)) return new TextAsset(File.ReadAllBytes(f)) { name = Path.GetFileName(path) };
                }
                if (type == typeof(TextAsset)) return null;
            }
            if (type == typeof(Object) || type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
            {
                if (!placeholders.TryGetValue(path, out var go) || go == null)
                {
                    // A prefab file is, in its plainest form, the bundle line of its root: `name Namespace.ScriptType ...`.
                    var prefab = Path.Combine(root, path + ".prefab");
                    go = File.Exists(prefab)
                        ? AssetBundle.LoadFromMemory(File.ReadAllBytes(prefab)).LoadAsset<GameObject>(Path.GetFileName(path))
                        : null;
                    placeholders[path] = go = go ?? new GameObject(Path.GetFileName(path), true, true);
                }
                return typeof(Component).IsAssignableFrom(type) ? go.GetComponent(type) : go;
            }
            return null;
        }
        public static ResourceRequest LoadAsync(string path) { return new ResourceRequest { asset = Load(path) }; }
        public static ResourceRequest LoadAsync<T>(string path) where T : Object { return new ResourceRequest { asset = Load<T>(path) }; }
    }
}

