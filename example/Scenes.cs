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
            // WorldChatMgr (GetInstance, set in Awake) asks the chat announcement and keeps the world chat pushed to the
            // hall; it keeps itself. InviteSys.getInstance() is FindObjectOfType: it takes the invites (push 310) in the hall.
            ["start"] = new[]
            {
                UiRoot(), UiCamera(),
                new Obj("WorldChatMgr", null, true, "Sky.Privirex.WorldChatMgr"),
                new Obj("InviteSys", null, true, "Sky.Privirex.InviteSys"),
            },
            // The battle: gameManager is FindObjectOfType; "LevelUI", "left_team", "right_team", "Prop" are found by name.
            ["level"] = new[]
            {
                UiRoot(), UiCamera(),
                new Obj("UI Root/Camera/Panel/LevelUI", null, true),
                new Obj("UI Root/Camera/Panel/ctrl", null, true), // LoadingHandler's parent (gameManager shows and hides it)
                new Obj("left_team/cd", null, true),
                new Obj("left_team/extraSheep", null, true),
                new Obj("right_team/extraSheep", null, true),
                new Obj("Prop", null, true, "Sky.Privirex.PropObjectManager"), // the ground props' manager (FindObjectOfType); CreateRock finds its lanes' points
                // The weights shown where two lanes' sheep push: one label pair a lane (five lanes).
                new Obj("sheepBase", null, true, "Sky.Privirex.sheepBase")
                    .With("vsLabels", () => Lanes(i => Find("sheepBase/vs" + i)))
                    .With("vsLabelsLeft", () => Lanes(i => Find("sheepBase/vs" + i + "/left").GetComponent<UILabel>()))
                    .With("vsLabelsRight", () => Lanes(i => Find("sheepBase/vs" + i + "/right").GetComponent<UILabel>())),
                // The two teams' hands (sheepCardCtrl: three card icons) and their five lanes each ("list" + lane id: list
                // registers itself by team and the name's last digit; my team's lanes bPlayer).
                new Obj("left_team", null, true, "Sky.Privirex.sheepCardCtrl").At(-500, 0).With("_goSheepIcon", () => Cards("left_team")).With("sheep_virtual_ins", () => null), // no dragged sheep yet
                new Obj("right_team", null, true, "Sky.Privirex.sheepCardCtrl").At(500, 0).With("_goSheepIcon", () => Cards("right_team")).With("sheep_virtual_ins", () => null),
                Lane("left_team", 1, true),
                Lane("left_team", 2, true),
                Lane("left_team", 3, true),
                Lane("left_team", 4, true),
                Lane("left_team", 5, true),
                Lane("right_team", 1, false),
                Lane("right_team", 2, false),
                Lane("right_team", 3, false),
                Lane("right_team", 4, false),
                Lane("right_team", 5, false),
                new Obj("gameManager/overView", null, false), // the game-over view (its Enter shows it)
                // Its four result animations: at the end of the one shown, the view goes on to the balance (stats and buttons).
                OverAnim("anim_Rank_victory"), OverAnim("anim_Rank_defeat"), OverAnim("anim_Other_victory"), OverAnim("anim_Other_defeat"),
                // The hand ("extra") sheep slots, two a team (HandSheepButton).
                new Obj("left_team/extraSheep/0", null, true, "Sky.Privirex.HandSheepButton"),
                new Obj("left_team/extraSheep/1", null, true, "Sky.Privirex.HandSheepButton"),
                new Obj("right_team/extraSheep/0", null, true, "Sky.Privirex.HandSheepButton"),
                new Obj("right_team/extraSheep/1", null, true, "Sky.Privirex.HandSheepButton"),
                // gameManager's inspector lists: the hand slots, the two hands (mine first), the buff tips, the trap effect (EffectMgr).
                new Obj("gameManager", null, true, "Sky.Privirex.gameManager", "Sky.Privirex.EffectMgr")
                    .With("myHandSheepButton", () => new List<Sky.Privirex.HandSheepButton> { Find("left_team/extraSheep/0").GetComponent<Sky.Privirex.HandSheepButton>(), Find("left_team/extraSheep/1").GetComponent<Sky.Privirex.HandSheepButton>() })
                    .With("enemyHandSheepButton", () => new List<Sky.Privirex.HandSheepButton> { Find("right_team/extraSheep/0").GetComponent<Sky.Privirex.HandSheepButton>(), Find("right_team/extraSheep/1").GetComponent<Sky.Privirex.HandSheepButton>() })
                    .With("sheepCardCtrls", () => new[] { Find("left_team"), Find("right_team") })
                    .With("bufTip", () => new[] { Find("gameManager/bufTip/0"), Find("gameManager/bufTip/1") })
                    .With("effect", () => new List<UnityEngine.GameObject> { Find("gameManager/effect/trap") })
                    // the clock's four digits (Play_Update draws them while "time1" is found)
                    .With("timeLabel1", () => Find("gameManager/TitleObj/center/time/time1").GetComponent<UILabel>())
                    .With("timeLabel2", () => Find("gameManager/TitleObj/center/time/time2").GetComponent<UILabel>())
                    .With("timeLabel3", () => Find("gameManager/TitleObj/center/time/time3").GetComponent<UILabel>())
                    .With("timeLabel4", () => Find("gameManager/TitleObj/center/time/time4").GetComponent<UILabel>()),
                // The battle's own scene scripts, each its Instance (set in Awake; the popups hide themselves there)
                // or found by type (FindObjectOfType: PropObjectManager, inGame_prop, sheepBase).
                // The opening banner: its UIPlayTween plays the banner's own tween, whose end opens the battle menu and starts the game.
                new Obj("UI Root/Camera/Panel/LevelUI/GameStart", null, true, "Sky.Privirex.GameStartHandler", "UIPanel", "UIPlayTween", "TweenScale")
                    .With("tweenTarget", () => Find("UI Root/Camera/Panel/LevelUI/GameStart")),
                // The battle menu: its three combo ("kebab") tips.
                new Obj("UI Root/Camera/Panel/LevelUI/BattlefieldMenu", null, true, "Sky.Privirex.BattlefieldMenuHandler")
                    .With("kebabPosition", () => new[] { Find("UI Root/Camera/Panel/LevelUI/BattlefieldMenu/kebab0"), Find("UI Root/Camera/Panel/LevelUI/BattlefieldMenu/kebab1"), Find("UI Root/Camera/Panel/LevelUI/BattlefieldMenu/kebab2") }),
                // The two grass bars and their scores (mine, the enemy's).
                new Obj("UI Root/Camera/Panel/LevelUI/ScoreEff", null, true, "Sky.Privirex.ScoreEffHandler")
                    .With("teamGrass", () => new[] { Find("UI Root/Camera/Panel/LevelUI/ScoreEff/grass0").GetComponent<UISprite>(), Find("UI Root/Camera/Panel/LevelUI/ScoreEff/grass1").GetComponent<UISprite>() })
                    .With("lblBlood", () => new[] { Find("UI Root/Camera/Panel/LevelUI/ScoreEff/blood0").GetComponent<UILabel>(), Find("UI Root/Camera/Panel/LevelUI/ScoreEff/blood1").GetComponent<UILabel>() }),
                new Obj("UI Root/Camera/Panel/LevelUI/Surrender", null, true, "Sky.Privirex.SurrenderHandler"),
                new Obj("UI Root/Camera/Panel/LevelUI/InfoCard", null, true, "Sky.Privirex.InfoCardHandler"),
                // The phrase panel slides its content in and out (the view's tween); an item's button says its phrase.
                new Obj("UI Root/Camera/Panel/LevelUI/Phrase/content", null, true, "TweenPosition"),
                new Obj("UI Root/Camera/Panel/LevelUI/Phrase", null, true, "Sky.Privirex.Phrase_BttleHandler"),
                new Obj("UI Root/Camera/Panel/LevelUI/Phrase/content/Scroll View/grid/item/bg", null, true, "UIButton") // the phrase item template
                    .With("onClick", () => new List<EventDelegate> { new EventDelegate(Find("UI Root/Camera/Panel/LevelUI/Phrase").GetComponent<Sky.Privirex.Phrase_BttleHandler>(), "onClickTalk") }),
                // The tutorial's guide (IngameGuide.instance; gameManager places its Mask); it does nothing outside the tutorial.
                // Its mask (the guide's exit button under it), the finger pointing at the step's button and the word bubble it copies.
                new Obj("UI Root/Camera/Panel/LevelUI/IngameGuide/Mask/guideExit", null, false),
                new Obj("UI Root/Camera/Panel/LevelUI/IngameGuide/Finger", null, false),
                new Obj("UI Root/Camera/Panel/LevelUI/IngameGuide/GuideWords", null, false),
                new Obj("UI Root/Camera/Panel/LevelUI/IngameGuide", null, true, "Sky.Privirex.IngameGuide")
                    .With("Mask", () => Find("UI Root/Camera/Panel/LevelUI/IngameGuide/Mask"))
                    .With("Finger", () => Find("UI Root/Camera/Panel/LevelUI/IngameGuide/Finger"))
                    .With("GuideWords", () => Find("UI Root/Camera/Panel/LevelUI/IngameGuide/GuideWords")),
                // The in-game prop bar: one button a prop hole (PropManager's three).
                new Obj("UI Root/Camera/Panel/LevelUI/inGameProp", null, true, "Sky.Privirex.inGame_prop")
                    .With("props", () => new[] { Find("UI Root/Camera/Panel/LevelUI/inGameProp/prop0"), Find("UI Root/Camera/Panel/LevelUI/inGameProp/prop1"), Find("UI Root/Camera/Panel/LevelUI/inGameProp/prop2") }),
                new Obj("UI Root/Camera/Panel/LevelUI/inGameProp/prop0", null, true, "UISprite", "UIPlayTween"),
                new Obj("UI Root/Camera/Panel/LevelUI/inGameProp/prop1", null, true, "UISprite", "UIPlayTween"),
                new Obj("UI Root/Camera/Panel/LevelUI/inGameProp/prop2", null, true, "UISprite", "UIPlayTween"),
                // The ping shown in the battle menu (Singleton2Mono, set in Awake).
                new Obj("NetworkStatistics", null, true, "Sky.Privirex.NetworkStatistics"),
                new Obj("BuffFruitMgr", null, true, "Sky.Privirex.BuffFruitMgr"),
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

        /// <summary>An object of the scene being built, by path (a placeholder makes a missing child, as missing art).</summary>
        static UnityEngine.GameObject Find(string path)
        {
            int cut = path.IndexOf('/');
            var root = UnityEngine.EngineLoop.FindByPath(cut < 0 ? path : path.Substring(0, cut));
            return cut < 0 ? root : root.transform.Find(path.Substring(cut + 1)).gameObject;
        }
        static Sky.Privirex.goSheepIcon[] Cards(string team) { var a = new Sky.Privirex.goSheepIcon[3]; for (int i = 0; i < 3; i++) a[i] = Find(team + "/cards/icon" + i).GetComponent<Sky.Privirex.goSheepIcon>(); return a; }
        /// <summary>A lane: `list` + lane id under its team; tapping it (its button's onClick, as wired in the editor) runs list.Click.</summary>
        static Obj Lane(string team, int lane, bool player)
        {
            string path = team + "/list" + lane;
            // the sheep start at the near end (goPoint) and score past the far end (TargetPoint): my lanes run rightwards
            float near = player ? -400 : 400, far = player ? 1400 : -1400;
            return new Obj(path, null, true, "Sky.Privirex.list", "UIButton").At(0, 400 - 189 * lane).With("bPlayer", () => player)
                .With("goPoint", () => Point(path + "/goPoint", near)).With("TargetPoint", () => Point(path + "/TargetPoint", far))
                .With("onClick", () => new List<EventDelegate> { new EventDelegate(Find(path).GetComponent<Sky.Privirex.list>(), "Click") });
        }
        /// <summary>A result animation of the game-over view: a UIPlayTween playing its own tween, whose end calls nextOverStates (as wired in the editor).</summary>
        static Obj OverAnim(string name)
        {
            return new Obj("gameManager/overView/" + name, null, true, "UIPlayTween", "TweenScale")
                .With("onFinished", () => new List<EventDelegate> { new EventDelegate(() => Find("gameManager/overView").GetComponent<Sky.Privirex.GameOverViewHandler>().nextOverStates()) });
        }
        /// <summary>The child at path, put at x along its lane.</summary>
        static UnityEngine.GameObject Point(string path, float x)
        {
            var go = Find(path);
            go.transform.localPosition = new UnityEngine.Vector3(x, 0, 0);
            return go;
        }
        static T[] Lanes<T>(Func<int, T> lane) { var a = new T[5]; for (int i = 0; i < 5; i++) a[i] = lane(i + 1); return a; }

        /// <summary>A scene not in the table still gets the NGUI root.</summary>
        public static Obj[] For(string scene) { return Table.TryGetValue(scene, out var objs) ? objs : new[] { UiRoot(), UiCamera() }; }
    }
}
