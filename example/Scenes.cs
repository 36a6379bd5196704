// The scenes' root objects, as the game's code implies them (it finds them by name, tag or type).
// Scenes are not written in this project; this table is what the host builds for each one.
using System;
using System.Collections.Generic;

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
                    // SoundManager.Instance (set in Awake) plays the menus' and the battle's sounds, so it lives on the kept object.
                    "Sky.Privirex.SoundManager",
                    // replay (FindObjectOfType) is set up before "level" loads (isreplay, the recording) and read by
                    // gameManager.Awake after it: it lives on the kept object.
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
                new Obj("Prop", null, true),
                new Obj("gameManager", null, true, "Sky.Privirex.gameManager"),
            },
        };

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
