// The scenes' root objects, as the game's code implies them (it finds them by name, tag or type).
// Scenes are not written in this project; this table is what the host builds for each one.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Example
{
    /// <summary>One object: its path from a root, its tag (null: Untagged), whether it starts active,
    /// and the game's scripts on it, in Unity order (looked up by type name; a type not in the build is skipped).</summary>
    sealed class Obj
    {
        public readonly string Path, Tag;
        public readonly bool Active;
        public readonly string[] Scripts;
        /// <summary>Not a scene object but a prefab asset named AssetName that the parent's field (the path's last part) refers to.</summary>
        public string AssetName;
        /// <summary>Serialized field values the scene gives the scripts (set before Awake, as a scene load does).</summary>
        public readonly Dictionary<string, Func<object>> Fields = new Dictionary<string, Func<object>>();
        public Obj(string path, string tag, bool active, params string[] scripts) { Path = path; Tag = tag; Active = active; Scripts = scripts; }
        public static Obj Prefab(string fieldPath, string assetName, params string[] scripts) { return new Obj(fieldPath, null, true, scripts) { AssetName = assetName }; }
        public Obj With(string field, Func<object> value) { Fields[field] = value; return this; }
        /// <summary>The object's local position in the scene (null: where a new object is).</summary>
        public UnityEngine.Vector3? Position;
        public Obj At(float x, float y, float z = 0) { Position = new UnityEngine.Vector3(x, y, z); return this; }
    }

    static class Scenes
    {
        public const string First = "StartLoading";

        // The NGUI root every scene has: IView.Root is FindGameObjectWithTag("rootPanel"),
        // gameManager finds "UI Root/Camera/Panel", LoadingHandler finds "UI Root".
        static Obj UiRoot() { return new Obj("UI Root/Camera/Panel", "rootPanel", true); }
        // Its camera is the scene's main camera (PopupTip and the views compare their parent with Camera.main).
        static Obj UiCamera() { return new Obj("UI Root/Camera", "MainCamera", true, "UnityEngine.Camera"); }

        public static readonly Dictionary<string, Obj[]> Table = new Dictionary<string, Obj[]>
        {
            // The first scene: NetworkConfig fetches the remote config; GameLoadResource loads the config tables,
            // then has AssetBundleLoad download the bundles from its gameResUrl and loads "login". AssetBundleLoad
            // reloads this scene when a download fails; NetWorkManager reloads it to go back to login.
            [First] = new[]
            {
                // NetworkConfig.GetInstance() is FindObjectOfType; it keeps itself (DontDestroyOnLoad).
                // MemoryPool.Awake loads the UI shipped in Resources (LocalUIPath: the notice) before any bundle is
                // downloaded; NoticeMgr shows the notice here. It keeps itself; GameMain.Start (login) has it load the bundles.
                new Obj("MemoryPool", null, true, "Sky.Privirex.MemoryPool"),
                // Its `notice` is switched on once the config came back; its `popUpTipSeed` is the PopupTip prefab (an asset).
                new Obj("NetworkConfig/notice", null, false, "Sky.Privirex.NoticeMgr"),
                Obj.Prefab("NetworkConfig/popUpTipSeed", "PopupTip", "Sky.Privirex.PopupTip", "UIPanel"),
                new Obj("NetworkConfig", null, true, "Sky.Privirex.NetworkConfig"),
                new Obj("GameLoadResource", null, true, "Sky.Privirex.AssetBundleLoad", "Sky.Privirex.GameLoadResource"),
                UiRoot(), UiCamera(),
            },
            // The login scene. "GameMain" is kept across loads (MainThreadCall calls DontDestroyOnLoad);
            // GameMain.Start has MemoryPool.init load the downloaded bundles through AssetBundleLoad (FindObjectOfType).
            ["login"] = new[]
            {
                new Obj("GameMain", null, true,
                    "Sky.Privirex.AssetBundleLoad",
                    "Sky.Privirex.ViewManager",   // ViewManager.Instance, set in Awake; its navigation stack must outlive scenes
                    "Sky.Privirex.MainThreadCall",
                    "GameMain",
                    "Sky.Privirex.NetWorkView",
                    // Singleton2Mono instances set in Awake: BDCProccesser listens for the login and serves the hall's red points,
                    // FlyLblStack shows the flying tips; both live on across scenes.
                    "Sky.Privirex.BDCProccesser",
                    "Sky.Privirex.FlyLblStack",
                    // NetworkStatistics (Singleton2Mono, set in Awake) pings the game server; the battle menu shows its delay.
                    "Sky.Privirex.NetworkStatistics",
                    // SoundManager.Instance (set in Awake) plays the menus' and the battle's sounds, so it lives on the kept object.
                    "Sky.Privirex.SoundManager",
                    // replay (FindObjectOfType) keeps a battle's recording across the "level" loads (VideoReplay reloads it).
                    "Sky.Privirex.replay")
                    .With("audios", () => Clips("Sky.Privirex.SoundManager+SoundEnum")),
                UiRoot(), UiCamera(),
                new Obj("UI Root/Camera/Panel/Login", null, true, "Sky.Privirex.LoginCtrl"),
                // The car and the opening mask, then its `Login` tween shows the login panel.
                new Obj("UI Root/Camera/Panel", "rootPanel", true, "Sky.Privirex.LoadingToLoginAnim"),
            },
            // The hall: its views (MainMenu, ...) are prefabs the view system puts under IView.Root.
            ["start"] = new[] { UiRoot(), UiCamera() },
            // The battle: gameManager is FindObjectOfType; "LevelUI", "left_team", "right_team", "Prop" are found by name.
            ["level"] = new[]
            {
                UiRoot(), UiCamera(),
                new Obj("UI Root/Camera/Panel/LevelUI", null, true),
                new Obj("UI Root/Camera/Panel/ctrl", null, true), // LoadingHandler's parent (gameManager shows and hides it)
                new Obj("left_team/cd", null, true),
                new Obj("left_team/extraSheep", null, true),
                new Obj("right_team/extraSheep", null, true),
                new Obj("Prop", null, true, "Sky.Privirex.PropObjectManager"),
                // The lanes: sheepBase (the sheep table, the weights shown per lane) first, then each side's card queue
                // (sheepCardCtrl, its three card icons and the cooldown) with its five lanes (`list`, named by lane digit;
                // the player's side on the left: x < 0 sends its sheep to the right) and its two hand slots.
                new Obj("sheepBase", null, true, "Sky.Privirex.sheepBase")
                    .With("vsLabelsLeft", () => Comps<UILabel>(Paths("sheepBase/vs", "/left")).ToArray())
                    .With("vsLabelsRight", () => Comps<UILabel>(Paths("sheepBase/vs", "/right")).ToArray())
                    .With("vsLabels", () => Objects(Paths("sheepBase/vs", ""))),
                new Obj("left_team/cd/0", null, true, "Sky.Privirex.goSheepIcon"),
                new Obj("left_team/cd/1", null, true, "Sky.Privirex.goSheepIcon"),
                new Obj("left_team/cd/2", null, true, "Sky.Privirex.goSheepIcon"),
                new Obj("right_team/cd/0", null, true, "Sky.Privirex.goSheepIcon"),
                new Obj("right_team/cd/1", null, true, "Sky.Privirex.goSheepIcon"),
                new Obj("right_team/cd/2", null, true, "Sky.Privirex.goSheepIcon"),
                new Obj("left_team", null, true, "Sky.Privirex.sheepCardCtrl").At(-500, 0)
                    .With("_goSheepIcon", () => Comps<Sky.Privirex.goSheepIcon>("left_team/cd/0", "left_team/cd/1", "left_team/cd/2").ToArray()),
                new Obj("right_team", null, true, "Sky.Privirex.sheepCardCtrl").At(500, 0)
                    .With("_goSheepIcon", () => Comps<Sky.Privirex.goSheepIcon>("right_team/cd/0", "right_team/cd/1", "right_team/cd/2").ToArray()),
                Lane("left_team", 1, true), Lane("left_team", 2, true), Lane("left_team", 3, true), Lane("left_team", 4, true), Lane("left_team", 5, true),
                Lane("right_team", 1, false), Lane("right_team", 2, false), Lane("right_team", 3, false), Lane("right_team", 4, false), Lane("right_team", 5, false),
                new Obj("left_team/extraSheep/0", null, true, "Sky.Privirex.HandSheepButton"),
                new Obj("left_team/extraSheep/1", null, true, "Sky.Privirex.HandSheepButton"),
                new Obj("right_team/extraSheep/0", null, true, "Sky.Privirex.HandSheepButton"),
                new Obj("right_team/extraSheep/1", null, true, "Sky.Privirex.HandSheepButton"),
                // The battle's UI under LevelUI: the start animation, the menu (prop bag, kebab tips), the in-game props,
                // the score and grass, the fruits, surrender, the player card, the phrases and the game over view.
                new Obj("UI Root/Camera/Panel/LevelUI/GameStart", null, true, "Sky.Privirex.GameStartHandler"),
                new Obj("UI Root/Camera/Panel/LevelUI/Menu", null, true, "Sky.Privirex.BattlefieldMenuHandler")
                    .With("kebabPosition", () => Objects(Paths("UI Root/Camera/Panel/LevelUI/Menu/kebab", "")))
                    .With("videoSpeed", () => Objects("UI Root/Camera/Panel/LevelUI/Menu/speed1", "UI Root/Camera/Panel/LevelUI/Menu/speed2")),
                new Obj("UI Root/Camera/Panel/LevelUI/PropBag", null, true, "Sky.Privirex.inGame_prop")
                    .With("props", () => Objects("UI Root/Camera/Panel/LevelUI/PropBag/prop0", "UI Root/Camera/Panel/LevelUI/PropBag/prop1", "UI Root/Camera/Panel/LevelUI/PropBag/prop2")),
                new Obj("UI Root/Camera/Panel/LevelUI/Score", null, true, "Sky.Privirex.ScoreEffHandler")
                    .With("score", () => new int[2])
                    .With("teamGrass", () => Comps<UISprite>("UI Root/Camera/Panel/LevelUI/Score/grass0", "UI Root/Camera/Panel/LevelUI/Score/grass1").ToArray())
                    .With("lblBlood", () => Comps<UILabel>("UI Root/Camera/Panel/LevelUI/Score/blood0", "UI Root/Camera/Panel/LevelUI/Score/blood1").ToArray()),
                new Obj("UI Root/Camera/Panel/LevelUI/Fruit", null, true, "Sky.Privirex.BuffFruitMgr"),
                new Obj("UI Root/Camera/Panel/LevelUI/Animation", null, true, "Sky.Privirex.UIAnimationManager"),
                new Obj("UI Root/Camera/Panel/LevelUI/Surrender", null, true, "Sky.Privirex.SurrenderHandler"),
                new Obj("UI Root/Camera/Panel/LevelUI/InfoCard", null, true, "Sky.Privirex.InfoCardHandler"),
                new Obj("UI Root/Camera/Panel/LevelUI/Phrase", null, true, "Sky.Privirex.Phrase_BttleHandler"),
                // The tutorial (IngameGuide.instance, read by gameManager): its mask (the guide's exit button under it),
                // the finger pointing at the step's button and the word bubble it copies.
                new Obj("UI Root/Camera/Panel/LevelUI/IngameGuide/Mask/guideExit", null, false),
                new Obj("UI Root/Camera/Panel/LevelUI/IngameGuide", null, true, "Sky.Privirex.IngameGuide")
                    .With("Mask", () => Objects("UI Root/Camera/Panel/LevelUI/IngameGuide/Mask")[0])
                    .With("Finger", () => Objects("UI Root/Camera/Panel/LevelUI/IngameGuide/Finger")[0])
                    .With("GuideWords", () => Objects("UI Root/Camera/Panel/LevelUI/IngameGuide/GuideWords")[0]),
                new Obj("gameManager", null, true, "Sky.Privirex.gameManager", "Sky.Privirex.EffectMgr")
                    .With("myHandSheepButton", () => Comps<Sky.Privirex.HandSheepButton>("left_team/extraSheep/0", "left_team/extraSheep/1"))
                    .With("enemyHandSheepButton", () => Comps<Sky.Privirex.HandSheepButton>("right_team/extraSheep/0", "right_team/extraSheep/1"))
                    .With("sheepCardCtrls", () => Objects("left_team", "right_team"))
                    .With("bufTip", () => Objects("UI Root/Camera/Panel/LevelUI/bufTip/0", "UI Root/Camera/Panel/LevelUI/bufTip/1"))
                    .With("effect", () => new List<UnityEngine.GameObject>(Objects("gameManager/effect/trap"))),
            },
        };

        /// <summary>A lane: a `list` named by its lane digit under its side, on the side's half of the field.</summary>
        static Obj Lane(string side, int lane, bool player)
        {
            // tapping the lane: its button's onClick runs list.Click (as wired in the editor)
            string path = side + "/line" + lane;
            return new Obj(path, null, true, "Sky.Privirex.list", "UIButton").At(0, 400 - 189 * lane).With("bPlayer", () => player)
                .With("onClick", () => new List<EventDelegate> { new EventDelegate(UnityEngine.EngineLoop.FindByPath(path).GetComponent<Sky.Privirex.list>(), "Click") });
        }

        /// <summary>The five paths prefix + 1..5 + suffix.</summary>
        static string[] Paths(string prefix, string suffix) { var p = new string[5]; for (int i = 0; i < 5; i++) p[i] = prefix + (i + 1) + suffix; return p; }

        /// <summary>The scene's objects at these paths (an inspector array of GameObjects).</summary>
        static UnityEngine.GameObject[] Objects(params string[] paths)
        {
            var list = new List<UnityEngine.GameObject>();
            foreach (var p in paths) list.Add(UnityEngine.EngineLoop.FindByPath(p) ?? Make(p));
            return list.ToArray();
        }

        /// <summary>The T on each of the scene's objects at these paths (an inspector list of components).</summary>
        static List<T> Comps<T>(params string[] paths) where T : UnityEngine.Component
        {
            var list = new List<T>();
            foreach (var go in Objects(paths)) list.Add(go.GetComponent<T>());
            return list;
        }

        // a child of a placeholder root: Find makes the missing parts
        static UnityEngine.GameObject Make(string path)
        {
            var parts = path.Split('/');
            var go = UnityEngine.EngineLoop.FindByPath(parts[0]) ?? UnityEngine.EngineLoop.CreatePlaceholder(parts[0]);
            for (int i = 1; i < parts.Length; i++) go = go.transform.Find(parts[i]).gameObject;
            return go;
        }

        /// <summary>Missing art: a blank clip for each name of the enum the clips are sorted by (SoundManager.InitSoundEnum).</summary>
        static object Clips(string enumType)
        {
            var names = Enum.GetNames(Type.GetType(enumType + ", Assembly-CSharp", true));
            var clips = new UnityEngine.AudioClip[names.Length];
            for (int i = 0; i < names.Length; i++) clips[i] = new UnityEngine.AudioClip { name = names[i] };
            return clips;
        }

        /// <summary>A scene not in the table still gets the NGUI root.</summary>
        public static Obj[] For(string scene) { return Table.TryGetValue(scene, out var objs) ? objs : new[] { UiRoot(), UiCamera() }; }
    }
}
