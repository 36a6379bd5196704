// The host: plays Unity's part and no more. It builds the scenes' root objects with the game's scripts
// (Scenes.cs), runs the frame loop at about 30 frames a second on the main thread, and executes the
// player's typed commands from standard input between frames.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using UnityEngine;

namespace Example
{
    static class Program
    {
        /// <summary>
        /// The fixed step that sets both the real-time pacing in Frame and the delta handed to the
        /// engine: 1/30 s, about 0.0333 s, so 30 frames make one second.
        /// </summary>
        const float Dt = 1f / 30f;
        /// <summary>
        /// Set once in Main, before any scene is built; FindType looks here first for a script's
        /// full name.
        /// </summary>
        static Assembly game;
        /// <summary>
        /// Filled by the stdin thread and drained by the main loop, one command at most per frame;
        /// CompleteAdding at end of input lets the loop tell an empty queue from a finished one.
        /// </summary>
        static readonly BlockingCollection<string> commands = new BlockingCollection<string>();
        static readonly Stopwatch clock = Stopwatch.StartNew();
        /// <summary>
        /// The stopwatch time in seconds at which the next frame is due; Frame moves it on by Dt
        /// each time.
        /// </summary>
        static double nextFrameAt;
        /// <summary>
        /// Changed by the SceneLoaded handler; Show prints it as the current scene.
        /// </summary>
        static string scene = Scenes.First;

        static int Main(string[] args)
        {
            Console.OutputEncoding = Encoding.UTF8;
            // The profile folder comes from the first argument, else from the environment
            // variable, else "./profile" when both are missing or empty.
            string profile = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("SHEEP_PROFILE");
            if (string.IsNullOrEmpty(profile)) profile = "./profile";
            Directory.CreateDirectory(profile);
            // Made absolute, so the path the game stores and the one printed below stay the same
            // if the working directory changes.
            Application.persistentDataPath = Path.GetFullPath(profile);
            Say("persistentDataPath = " + Application.persistentDataPath);

            game = Assembly.Load("Assembly-CSharp");
            // The game's referenced assemblies are loaded ahead of time so FindType's scan of the
            // AppDomain can see their types; any that fail to load are ignored.
            foreach (var r in game.GetReferencedAssemblies()) { try { Assembly.Load(r); } catch { } }

            // Subscribed before the first build, so every later scene load the game asks for
            // rebuilds that scene's roots and records its name.
            EngineLoop.SceneLoaded += name => { scene = name; Build(name); };
            // The Unity editor's debug switch: third-party login and bind use a test WeChat account.
            Sky.Privirex.Option.ThirdLoginDebug = true; Sky.Privirex.Option.WXID = "editortest"; Sky.Privirex.Option.WXname = "测试微信";
            // The first scene is built here directly, not through SceneLoaded.
            Build(Scenes.First);

            // ReadLine blocks, so input is read on its own thread and the frame loop never waits
            // on it; as a background thread it does not keep the process alive.
            var reader = new Thread(() =>
            {
                string line;
                while ((line = Console.In.ReadLine()) != null) commands.Add(line);
                commands.CompleteAdding();
            }) { IsBackground = true, Name = "stdin" };
            reader.Start();

            // A game time in unscaled seconds; until it passes, frames keep running but no command
            // is taken.
            double waitUntil = 0;
            while (true)
            {
                // Each pass runs exactly one frame before looking at the queue, so commands are
                // applied between frames and at most one per frame.
                if (!Frame()) return 0;
                if (Time.unscaledTime < waitUntil) continue;
                if (commands.TryTake(out var line))
                {
                    line = line.Trim();
                    // Blank lines and lines starting with "#" are dropped without being echoed, so
                    // command scripts can hold comments.
                    if (line.Length == 0 || line.StartsWith("#")) continue;
                    Console.Out.WriteLine("> " + line);
                    var (verb, rest) = Split(line);
                    try
                    {
                        switch (verb)
                        {
                            case "quit": Say("quit"); return 0;
                            case "wait":
                                // For example, "wait 2" holds the queue until the unscaled clock
                                // is 2 seconds further on; text that is not a number throws, and
                                // the error is reported as "wait failed".
                                waitUntil = Time.unscaledTime + float.Parse(rest, CultureInfo.InvariantCulture);
                                break;
                            case "show": Show(rest); break;
                            case "call": Call(rest); break;
                            case "click": Click(rest); break;
                            case "type": TypeText(rest); break;
                            case "drop": Drop(rest); break;
                            default: Say("unknown command '" + verb + "' (call, click, drop, type, show, wait, quit)"); break;
                        }
                    }
                    catch (TargetInvocationException e) { Say(verb + " failed: " + (e.InnerException ?? e)); }
                    catch (Exception e) { Say(verb + " failed: " + e.Message); }
                }
                else if (commands.IsCompleted)
                {
                    // Reached only once the stdin thread has finished and the queue is empty; an
                    // extra 30 frames of Dt make one second of game time.
                    Say("end of input: one more second of frames");
                    for (int i = 0; i < 30; i++) if (!Frame()) return 0;
                    Say("exit");
                    return 0;
                }
            }
        }

        /// <summary>
        /// Every host message carries the "[host]" prefix, so it stands apart from the game's own
        /// output.
        /// </summary>
        static void Say(string s) { Console.Out.WriteLine("[host] " + s); }

        // One frame, paced to about 30 a second of real time; false once the game asked to quit.
        static bool Frame()
        {
            // Pacing: if the frame is early, sleep until it is due. Max(due, now) keeps a late
            // frame from starting a burst of catch-up frames. For example, due 1.0 with now 1.2
            // gives no sleep and the next due time 1.2333; now 0.9 sleeps 0.1 and the next is due
            // at 1.0333.
            double now = clock.Elapsed.TotalSeconds;
            if (nextFrameAt > now) Thread.Sleep(TimeSpan.FromSeconds(nextFrameAt - now));
            nextFrameAt = Math.Max(nextFrameAt, now) + Dt;
            EngineLoop.Frame(Dt);
            // The quit flag is checked after each frame, so the frame in which Application.Quit
            // was called still runs to its end.
            if (!Application.quitRequested) return true;
            Say("Application.Quit requested: stopping");
            return false;
        }

        // ---- scenes ----

        static Type FindType(string name)
        {
            // An exact full name in the game assembly wins at once.
            var t = game.GetType(name);
            if (t != null) return t;
            foreach (var a in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                // When an assembly cannot load all its types, the ones that did load are still
                // searched.
                try { types = a.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(x => x != null).ToArray(); }
                // A name without a dot also matches a simple type name. A match is accepted only
                // when it is the one match in that assembly; otherwise the next assembly is tried,
                // and null comes back when none gives a single match.
                var m = types.Where(x => x.FullName == name || (!name.Contains('.') && x.Name == name)).ToList();
                if (m.Count == 1) return m[0];
            }
            return null;
        }

        // Makes the scene's objects first (all of them, with their tags and active flags), then puts the scripts
        // on them in table order, so every object and script exists and is wired when the first Awake runs; Start follows on the next frame.
        static void Build(string scene)
        {
            Say("scene '" + scene + "': building its roots");
            // The names of roots already present before this build; entries under these roots are
            // neither made again nor given scripts.
            var kept = EngineLoop.Roots.Select(r => r.name).ToHashSet();
            var made = new List<(Obj obj, GameObject go)>();
            var prefabs = new Dictionary<string, GameObject>(); // "owner path/field" -> the prefab asset
            // First pass, prefab assets in table order. An owner entry must come before the
            // entries under it, because the owner lookup only sees prefabs registered earlier in
            // this loop.
            foreach (var o in Scenes.For(scene).Where(o => o.AssetName != null))
            {
                if (kept.Contains(o.Path.Split('/')[0])) continue;
                // a path under a prefab already made is a child of that prefab
                var owner = prefabs.Keys.FirstOrDefault(k => o.Path.StartsWith(k + "/"));
                // An entry under a prefab reuses the child already inside the owner's asset; an
                // entry of its own gets a fresh placeholder asset.
                var asset = owner != null ? prefabs[owner].transform.Find(o.Path.Substring(owner.Length + 1)).gameObject : EngineLoop.CreatePlaceholderAsset(o.AssetName);
                if (o.Tag != null) asset.tag = o.Tag;
                if (o.Position.HasValue) asset.transform.localPosition = o.Position.Value;
                foreach (var s in o.Scripts)
                {
                    var t = FindType(s);
                    if (t == null || !typeof(Component).IsAssignableFrom(t)) { Say("  skipped " + s + " on prefab " + o.AssetName + ": type not in the build"); continue; }
                    var prefab = o;
                    // Components go onto the asset at once. Deserialize is handed over as the
                    // field initializer, together with the table's field names.
                    var c = EngineLoop.AddComponent(asset, t, c => Deserialize(c, prefab, prefabs), prefab.Fields.Keys);
                    // Scripts listed in Off are switched off right after being added.
                    if (o.Off.Contains(s)) ((Behaviour)c).enabled = false;
                }
                // Children of a prefab are not registered as prefabs, so only a top-level prefab
                // path such as "NetworkConfig/popUpTipSeed" becomes a key.
                if (owner != null) continue;
                prefabs[o.Path] = asset;
                Say("  " + o.Path + ": the prefab " + o.AssetName + " {" + string.Join(", ", o.Scripts) + "}");
            }
            // Second pass, scene objects. Several entries can share a root, such as "UI Root/...",
            // and the later entries find the root made by the earlier ones.
            foreach (var o in Scenes.For(scene))
            {
                if (o.AssetName != null) continue;
                var parts = o.Path.Split('/');
                if (kept.Contains(parts[0])) { Say("  " + o.Path + ": kept from the last scene"); continue; }
                var go = EngineLoop.Roots.FirstOrDefault(r => r.name == parts[0]) ?? EngineLoop.CreatePlaceholder(parts[0]);
                foreach (var p in parts.Skip(1)) go = go.transform.Find(p).gameObject; // a placeholder makes missing children
                if (o.Tag != null) go.tag = o.Tag;
                if (o.Position.HasValue) go.transform.localPosition = o.Position.Value;
                // The table's scale is a single number applied to all three axes.
                if (o.Scale.HasValue) go.transform.localScale = o.Scale.Value * Vector3.one;
                made.Add((o, go));
            }
            // Reparenting waits until every object exists, so a Parent path may name an entry that
            // comes later in the table. Passing false keeps the local position, so an At offset is
            // measured from the new parent.
            foreach (var (o, go) in made) if (o.Parent != null) go.transform.SetParent(EngineLoop.FindByPath(o.Parent).transform, false);
            // Objects are switched off only after all are made and parented.
            foreach (var (o, go) in made) if (!o.Active) go.SetActive(false);
            // the scripts all made and their fields set before the first Awake, as a scene load does
            var scripts = new List<(GameObject, Type, bool, Action<Component>, ICollection<string>)>();
            foreach (var (o, go) in made)
            {
                foreach (var s in o.Scripts)
                {
                    var t = FindType(s);
                    if (t == null || !typeof(Component).IsAssignableFrom(t)) { Say("  skipped " + s + " on " + o.Path + ": type not in the build"); continue; }
                    var owner = o;
                    // The flag is false for scripts listed in Off. Field values are not set here;
                    // EngineLoop.Load runs Deserialize when it creates each component.
                    scripts.Add((go, t, !o.Off.Contains(s), c => Deserialize(c, owner, prefabs), owner.Fields.Keys));
                    Say("  " + o.Path + ": " + t.FullName);
                }
            }
            // All scripts are handed over in one call, with their objects and field setters.
            EngineLoop.Load(scripts);
        }

        // The scene's serialized values for one script: its prefab references and the table's field values.
        static void Deserialize(Component c, Obj o, Dictionary<string, GameObject> prefabs)
        {
            const BindingFlags F = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            // Walks the class chain up to MonoBehaviour with DeclaredOnly, so each field is
            // visited once, including private fields declared on base classes.
            for (var t = c.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (var f in t.GetFields(F | BindingFlags.DeclaredOnly))
                {
                    // A prefab keyed "owner path/field name" wins over a table value of the same
                    // name. A GameObject field gets the asset itself; any other field gets the
                    // asset's component of the field's type.
                    if (prefabs.TryGetValue(o.Path + "/" + f.Name, out var asset))
                        f.SetValue(c, f.FieldType == typeof(GameObject) ? asset : (object)asset.GetComponent(f.FieldType));
                    else if (o.Fields.TryGetValue(f.Name, out var value))
                        f.SetValue(c, value());
                }
            }
        }

        // ---- commands ----

        static (string, string) Split(string s)
        {
            int i = s.IndexOf(' ');
            // For example, "call X y" gives ("call", "X y"), and a line without a space gives
            // (line, "").
            return i < 0 ? (s, "") : (s.Substring(0, i), s.Substring(i + 1).Trim());
        }

        // An object path, then the rest. Paths may hold spaces ("UI Root/Camera"): quote them, or the longest
        // leading run of words that names an object is taken.
        static (GameObject, string) Target(string s)
        {
            if (s.StartsWith("\""))
            {
                int end = s.IndexOf('"', 1);
                // A quote that is never closed makes the whole rest of the text the path, with
                // nothing left after it.
                string path = end < 0 ? s.Substring(1) : s.Substring(1, end - 1);
                var go = EngineLoop.FindByPath(path);
                if (go == null) throw new Exception("no object at '" + path + "'");
                return (go, end < 0 ? "" : s.Substring(end + 1).Trim());
            }
            var words = s.Split(' ');
            // Longest prefix first. For example, "UI Root/Camera Open" first tries the whole text,
            // then "UI Root/Camera", which returns that object with the rest "Open".
            for (int n = words.Length; n > 0; n--)
            {
                var go = EngineLoop.FindByPath(string.Join(" ", words.Take(n)));
                if (go != null) return (go, string.Join(" ", words.Skip(n)));
            }
            throw new Exception("no object at '" + s + "'");
        }

        static string PathOf(GameObject go)
        {
            var names = new List<string>();
            // Climbs to the root, putting each name in front, so the result reads root first.
            for (var t = go.transform; t != null; t = t.parent) names.Insert(0, t.name);
            return string.Join("/", names);
        }

        /// <summary>
        /// Compares simple names along the base-class chain, so a subclass of a named type also
        /// matches.
        /// </summary>
        static bool IsA(Type t, string name) { for (; t != null; t = t.BaseType) if (t.Name == name) return true; return false; }
        static Component Comp(GameObject go, string typeName) { return go.GetComponents(typeof(Component)).FirstOrDefault(c => IsA(c.GetType(), typeName)); }
        static object Member(object o, string name)
        {
            var t = o.GetType();
            const BindingFlags F = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy;
            // A property is tried before a field of the same name; indexers are passed over, and
            // null comes back when neither exists.
            var p = t.GetProperty(name, F);
            if (p != null && p.GetIndexParameters().Length == 0) return p.GetValue(o);
            return t.GetField(name, F)?.GetValue(o);
        }

        static object Convert(string s, Type to)
        {
            if (to == typeof(string) || to == typeof(object)) return s;
            if (to.IsEnum) return Enum.Parse(to, s, true);
            // A path that names no object gives null.
            if (to == typeof(GameObject)) return EngineLoop.FindByPath(s);
            // For example, "1,2,3" gives (1, 2, 3); fewer than three parts throws.
            if (to == typeof(Vector3)) { var v = s.Split(',').Select(x => float.Parse(x, CultureInfo.InvariantCulture)).ToArray(); return new Vector3(v[0], v[1], v[2]); }
            // A nullable target is parsed as its underlying type, so an int? argument is parsed as
            // an int.
            return System.Convert.ChangeType(s, Nullable.GetUnderlyingType(to) ?? to, CultureInfo.InvariantCulture);
        }

        // call <object path> <method> [args]: the first component that has the method takes it (SendMessage-like).
        static void Call(string s)
        {
            var (go, rest) = Target(s);
            var (method, argText) = Split(rest);
            // Arguments are split on spaces, so no single argument can hold a space.
            var args = argText.Length == 0 ? new string[0] : argText.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            const BindingFlags F = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            foreach (var c in go.GetComponents(typeof(MonoBehaviour)))
            {
                for (var t = c.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    // A method qualifies if it is not generic, takes at least as many parameters
                    // as were given, and has only optional parameters beyond those.
                    var m = t.GetMethods(F | BindingFlags.DeclaredOnly).FirstOrDefault(x => x.Name == method && !x.IsGenericMethodDefinition
                        && x.GetParameters().Length >= args.Length && x.GetParameters().Skip(args.Length).All(p => p.IsOptional));
                    if (m == null) continue;
                    var ps = m.GetParameters();
                    // Parameters not given take their declared default values.
                    var values = ps.Select((p, i) => i < args.Length ? Convert(args[i], p.ParameterType) : p.DefaultValue).ToArray();
                    var r = m.Invoke(c, values);
                    // A method that returns an IEnumerator is run as a coroutine on the component
                    // that owns it.
                    if (r is IEnumerator e) ((MonoBehaviour)c).StartCoroutine(e);
                    Say("called " + c.GetType().Name + "." + method + (m.ReturnType == typeof(void) ? "" : " -> " + (r ?? "null")));
                    return;
                }
            }
            Say("no component on " + PathOf(go) + " has a method '" + method + "' taking " + args.Length + " argument(s)");
        }

        // click <object path>: NGUI's click: UIEventListener.onClick, then the OnClick message (a UIButton's OnClick
        // runs its onClick delegates with UIButton.current set, as NGUI does).
        static void Click(string s)
        {
            var (go, _) = Target(s);
            bool any = false;
            // NGUI clicks on the release: the mouse button is up in this frame while the click is handed on
            Input.mouseButtonsUp[0] = true;
            var button = Comp(go, "UIButton");
            // The UIButton's delegates are only counted here; the OnClick message below is what
            // reaches the button.
            if (button != null && Member(button, "onClick") is IList list) { any = true; Say("UIButton.onClick: " + list.Count + " delegate(s)"); }
            var listener = Comp(go, "UIEventListener");
            // The listener's delegate is called with the clicked object as its argument.
            if (listener != null && Member(listener, "onClick") is Delegate d) { d.DynamicInvoke(go); any = true; Say("UIEventListener.onClick"); }
            // With DontRequireReceiver, an object with no OnClick handler gives no error.
            go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
            // Cleared right after, so the release does not carry over into the next frame.
            Input.mouseButtonsUp[0] = false;
            Say("clicked " + PathOf(go) + (any ? "" : " (no UIButton/UIEventListener; OnClick sent)"));
        }

        // drop <object path>: a finger pressed on the object's screen point (the middle of its box collider, else its position)
        // in one frame and lifted there in the next (Input's mouse button 0: down and held, then up).
        static void Drop(string s)
        {
            var (go, _) = Target(s);
            var box = (BoxCollider)Comp(go, "BoxCollider");
            // The collider's center is in local space; TransformPoint turns it into a world point,
            // which the main camera maps to the screen.
            Input.mousePosition = Camera.main.WorldToScreenPoint(box != null ? box.transform.TransformPoint(box.center) : go.transform.position);
            Input.mouseButtons[0] = Input.mouseButtonsDown[0] = true;
            // Frame is called here directly, so these two frames are paced like any other; the
            // quit flag they return is not looked at.
            Frame();
            Input.mouseButtons[0] = Input.mouseButtonsDown[0] = false;
            Input.mouseButtonsUp[0] = true;
            Frame();
            Input.mouseButtonsUp[0] = false;
            Say("dropped on " + PathOf(go) + " at " + Input.mousePosition);
        }

        // type <object path> <text>: sets the UIInput's value.
        static void TypeText(string s)
        {
            var (go, text) = Target(s);
            var input = Comp(go, "UIInput");
            if (input == null) { Say("no UIInput on " + PathOf(go)); return; }
            // Only a public "value" property is set; without one, nothing changes, yet the text is
            // still reported as typed.
            input.GetType().GetProperty("value", BindingFlags.Instance | BindingFlags.Public)?.SetValue(input, text);
            Say("typed into " + PathOf(go) + ": " + text);
        }

        // show [object path]: the active objects, indented, with their scripts, label texts and sprite names.
        static void Show(string s)
        {
            // With no path, every root is listed; with a path, only the tree under that object.
            var roots = s.Length == 0 ? EngineLoop.Roots : new[] { Target(s).Item1 };
            Console.Out.WriteLine("scene '" + scene + "' frame " + Time.frameCount + " time " + Time.time.ToString("0.00", CultureInfo.InvariantCulture));
            foreach (var r in roots) Tree(r, 0);
        }

        static void Tree(GameObject go, int depth)
        {
            // An object that is inactive in the hierarchy is skipped along with everything under
            // it.
            if (!go.activeInHierarchy) return;
            var sb = new StringBuilder(new string(' ', depth * 2)).Append(go.name);
            if (go.tag != "Untagged") sb.Append(" [" + go.tag + "]");
            // Transform is left out, since every object has one.
            var comps = go.GetComponents(typeof(Component)).Where(c => !(c is Transform)).ToList();
            if (comps.Count > 0) sb.Append(" {" + string.Join(", ", comps.Select(c => c.GetType().Name)) + "}");
            foreach (var c in comps)
            {
                if (IsA(c.GetType(), "UILabel")) sb.Append(" text=\"" + Member(c, "text") + "\"");
                if (IsA(c.GetType(), "UISprite")) sb.Append(" sprite=" + Member(c, "spriteName"));
            }
            Console.Out.WriteLine(sb.ToString());
            // Children are printed recursively, two spaces deeper at each level.
            for (int i = 0; i < go.transform.childCount; i++) Tree(go.transform.GetChild(i).gameObject, depth + 1);
        }
    }
}
