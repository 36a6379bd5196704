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
        /// <summary>The object's local scale (null: 1).</summary>
        public float? Scale;
        public Obj Scaled(float scale) { Scale = scale; return this; }
        /// <summary>Scripts the object carries switched off (a prefab's tween that plays only when the code starts it).</summary>
        public readonly HashSet<string> Off = new HashSet<string>();
        public Obj Disabled(params string[] scripts) { Off.UnionWith(scripts); return this; }
        /// <summary>The object (the table names it as a root) sits under the object at this path in the scene (null: it is a root).</summary>
        public string Parent;
        public Obj Under(string path) { Parent = path; return this; }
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
                new Obj("UI Root/Camera", "MainCamera", true, "UICamera"), // NGUI's camera: the lanes' drops cast their rays through it
                new Obj("UI Root/Camera/Panel/LevelUI", null, true),
                new Obj("UI Root/Camera/Panel/ctrl", null, true), // LoadingHandler's parent (gameManager shows and hides it)
                new Obj("left_team/cd", null, true),
                new Obj("left_team/extraSheep", null, true),
                new Obj("right_team/extraSheep", null, true),
                // The ground props' manager (FindObjectOfType); CreateRock and the props find its lanes' points (gopoint-N: the
                // lane's height) in it. It spans the field as the teams do, its middle at 0 (a prop's posX 0).
                new Obj("Prop", null, true, "Sky.Privirex.PropObjectManager").Scaled(Ui),
                LanePoint(1), LanePoint(2), LanePoint(3), LanePoint(4), LanePoint(5),
                // A prop's (or rock's) posX 1 / -1: that far from the middle toward the enemy's end / mine (getPropPos).
                new Obj("Prop/PosX1", null, true).At(800, 0),
                // A ground prop: its box meets a sheep's point (tag "sheeppoint") as the sheep walks over it.
                Obj.Prefab("Prop/prefabObjProp", "prop", "Sky.Privirex.PropObject", "BoxCollider2D").With("m_Size", () => new UnityEngine.Vector2(100, 100)),
                // The sheep (SheepPool's template, gameManager.sheepObj): its box (tag "sheep", sized by setBoxCollider2D) meets
                // the other sheep of its lane; its point (tag "sheeppoint") picks up the props. Its ufo tweens play only when
                // the UFO takes it; its card hand is the team's (Init: GetComponentInParent).
                new Obj("gameManager/sheepObj", "sheep", true, "Sky.Privirex.sheep", "UISprite", "UISpriteAnimation", "BoxCollider2D", "TweenPosition", "TweenScale") { AssetName = "sheep" }
                    .Disabled("TweenPosition", "TweenScale").With("_sheepCtrl", () => null),
                new Obj("gameManager/sheepObj/sheeppoint", "sheeppoint", true, "BoxCollider2D") { AssetName = "sheeppoint" }.With("m_Size", () => new UnityEngine.Vector2(10, 10)),
                // The UFO (gameManager.ufo) that a UFO prop sends to each sheep it takes: its tweens fly it in, its light sucks the sheep up.
                Obj.Prefab("gameManager/ufo", "ufo", "Sky.Privirex.ufo"),
                // The weights shown where two lanes' sheep push: one label pair a lane (five lanes).
                new Obj("sheepBase", null, true, "Sky.Privirex.sheepBase")
                    .With("vsLabels", () => Lanes(i => Find("sheepBase/vs" + i)))
                    .With("vsLabelsLeft", () => Lanes(i => Find("sheepBase/vs" + i + "/left").GetComponent<UILabel>()))
                    .With("vsLabelsRight", () => Lanes(i => Find("sheepBase/vs" + i + "/right").GetComponent<UILabel>())),
                // The two teams' hands (sheepCardCtrl: three card icons) and their five lanes each ("list" + lane id: list
                // registers itself by team and the name's last digit; my team's lanes bPlayer).
                // My team sits in the NGUI panel (the guide's tap on its lane or hand slot puts its praise three parents up).
                new Obj("left_team", null, true, "Sky.Privirex.sheepCardCtrl").At(-500 * Ui, 0).Scaled(Ui).With("_goSheepIcon", () => Cards("left_team")).With("sheep_virtual_ins", () => null) // no dragged sheep yet
                    .Under("UI Root/Camera/Panel"),
                new Obj("right_team", null, true, "Sky.Privirex.sheepCardCtrl").At(500 * Ui, 0).Scaled(Ui).With("_goSheepIcon", () => Cards("right_team")).With("sheep_virtual_ins", () => null),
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
                // its two buttons' labels (a guided level's game over names them)
                new Obj("gameManager/overView/reMatch/Label", null, true, "UILabel"),
                new Obj("gameManager/overView/goBack/Label", null, true, "UILabel"),
                // The hand ("extra") sheep slots, two a team (HandSheepButton); mine are buttons.
                HandSlot("left_team/extraSheep/sheep1"),
                HandSlot("left_team/extraSheep/sheep2"),
                new Obj("right_team/extraSheep/sheep1", null, true, "Sky.Privirex.HandSheepButton"),
                new Obj("right_team/extraSheep/sheep2", null, true, "Sky.Privirex.HandSheepButton"),
                // gameManager's inspector lists: the hand slots, the two hands (mine first), the buff tips, the trap effect (EffectMgr).
                new Obj("gameManager", null, true, "Sky.Privirex.gameManager", "Sky.Privirex.EffectMgr")
                    .With("myHandSheepButton", () => new List<Sky.Privirex.HandSheepButton> { Find("left_team/extraSheep/sheep1").GetComponent<Sky.Privirex.HandSheepButton>(), Find("left_team/extraSheep/sheep2").GetComponent<Sky.Privirex.HandSheepButton>() })
                    .With("enemyHandSheepButton", () => new List<Sky.Privirex.HandSheepButton> { Find("right_team/extraSheep/sheep1").GetComponent<Sky.Privirex.HandSheepButton>(), Find("right_team/extraSheep/sheep2").GetComponent<Sky.Privirex.HandSheepButton>() })
                    .With("sheepCardCtrls", () => new[] { Find("left_team"), Find("right_team") })
                    .With("bufTip", () => new[] { Find("gameManager/bufTip/0"), Find("gameManager/bufTip/1") })
                    .With("effect", () => new List<UnityEngine.GameObject> { Find("gameManager/effect/trap") })
                    .With("videoPlay", () => Find(VideoButtons + "videoPlay"))
                    .With("videoFast", () => Find(VideoButtons + "videoFast"))
                    .With("videoExit", () => Find(VideoButtons + "videoExit"))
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
                    .With("kebabPosition", () => new[] { Find("UI Root/Camera/Panel/LevelUI/BattlefieldMenu/kebab0"), Find("UI Root/Camera/Panel/LevelUI/BattlefieldMenu/kebab1"), Find("UI Root/Camera/Panel/LevelUI/BattlefieldMenu/kebab2") })
                    // the replay buttons below
                    .With("videoPlay", () => Find(VideoButtons + "videoPlay").GetComponent<UISprite>())
                    .With("videoSpeed", () => new[] { Find(VideoButtons + "videoFast/x1"), Find(VideoButtons + "videoFast/x2"), Find(VideoButtons + "videoFast/x4") })
                    .With("speednum", () => Find(VideoButtons + "videoFast/speednum").GetComponent<UILabel>()),
                // A replay's buttons on the battle menu (gameManager shows them while a recording plays): play/pause, the speed
                // (its x1, x2, x4 icons and label) and exit; each click runs the menu's method (the play button's sprite is the menu's).
                VideoButton("videoPlay", "OnClickVideoPlay"),
                VideoButton("videoFast", "OnClickVideoFast"),
                VideoButton("videoExit", "OnClickVideoExit"),
                new Obj(VideoButtons + "videoFast/x2", null, false),
                new Obj(VideoButtons + "videoFast/x4", null, false),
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
                // The card hands' animations when a prop redeals them (mine white, the enemy's black).
                new Obj("UIAnimationManager", null, true, "Sky.Privirex.UIAnimationManager")
                    .With("whiteCtrl", () => Find("left_team").GetComponent<Sky.Privirex.sheepCardCtrl>()).With("blackCtrl", () => Find("right_team").GetComponent<Sky.Privirex.sheepCardCtrl>()),
                // The in-game prop bar: one button a prop hole (PropManager's three).
                new Obj("UI Root/Camera/Panel/LevelUI/inGameProp", null, true, "Sky.Privirex.inGame_prop")
                    .With("props", () => new[] { Find("UI Root/Camera/Panel/LevelUI/inGameProp/prop0"), Find("UI Root/Camera/Panel/LevelUI/inGameProp/prop1"), Find("UI Root/Camera/Panel/LevelUI/inGameProp/prop2") }),
                new Obj("UI Root/Camera/Panel/LevelUI/inGameProp/prop0", null, true, "UISprite", "UIPlayTween"),
                new Obj("UI Root/Camera/Panel/LevelUI/inGameProp/prop1", null, true, "UISprite", "UIPlayTween"),
                new Obj("UI Root/Camera/Panel/LevelUI/inGameProp/prop2", null, true, "UISprite", "UIPlayTween"),
                // The ping shown in the battle menu (Singleton2Mono, set in Awake).
                new Obj("NetworkStatistics", null, true, "Sky.Privirex.NetworkStatistics"),
                // The fruits' manager and its two fruit templates (mine, the enemy's; it hides them in Awake and copies one per
                // fruit set down, moved down by 189 a lane from lane 1): the fruit's picture, the tweens that play as it is eaten.
                new Obj("BuffFruitMgr", null, true).Scaled(Ui),
                Fruit("myBuffFruit", -300), Fruit("enemyBuffFruit", 300),
                new Obj("BuffFruitMgr/myBuffFruit/fruit", null, true, "UISprite"),
                new Obj("BuffFruitMgr/enemyBuffFruit/fruit", null, true, "UISprite"),
                new Obj("BuffFruitMgr", null, true, "Sky.Privirex.BuffFruitMgr")
                    .With("myBuffFruit", () => Find("BuffFruitMgr/myBuffFruit").GetComponent<BuffFruit>())
                    .With("enemyBuffFruit", () => Find("BuffFruitMgr/enemyBuffFruit").GetComponent<BuffFruit>()),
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
        const string VideoButtons = "UI Root/Camera/Panel/LevelUI/BattlefieldMenu/";
        /// <summary>A replay button of the battle menu: its click (as wired in the editor) runs the menu's method.</summary>
        static Obj VideoButton(string name, string method)
        {
            return new Obj(VideoButtons + name, null, true, "UIButton")
                .With("onClick", () => new List<EventDelegate> { new EventDelegate(Find("UI Root/Camera/Panel/LevelUI/BattlefieldMenu").GetComponent<Sky.Privirex.BattlefieldMenuHandler>(), method) });
        }
        /// <summary>The world scale of the battle field: NGUI's UIRoot scales its UI units by 2 / the screen's height
        /// (1080), and the sheep walk in world units (sheep.SheepFixedUpdate: speed * 0.3 / 140 a second).</summary>
        const float Ui = 2f / 1080;
        /// <summary>A lane's height on the field (lane 1 at the top).</summary>
        static float LaneY(int lane) { return 400 - 189 * lane; }
        /// <summary>A lane: `list` + lane id under its team; tapping it (its button's onClick, as wired in the editor) runs list.Click.
        /// The team is the lanes' space (list.newSheep puts the sheep under the team at goPoint's local position), the lane at
        /// its origin; the field runs from -900 to 900 (sheep.TileX), my team's half at -500, the enemy's at 500.</summary>
        static Obj Lane(string team, int lane, bool player)
        {
            string path = team + "/list" + lane;
            // the sheep start at the near end (goPoint) and score past the far end (TargetPoint): my lanes run rightwards
            float near = player ? -400 : 400, far = player ? 1400 : -1400;
            var obj = new Obj(path, player ? "road" : null, true, player ? new[] { "Sky.Privirex.list", "UIButton", "TweenColor", "Sky.Privirex.HoverRelease", "BoxCollider" } : new[] { "Sky.Privirex.list", "UIButton" })
                .With("bPlayer", () => player)
                .With("goPoint", () => Point(path + "/goPoint", near, LaneY(lane))).With("TargetPoint", () => Point(path + "/TargetPoint", far, LaneY(lane)))
                .With("onClick", () => new List<EventDelegate> { new EventDelegate(Find(path).GetComponent<Sky.Privirex.list>(), "Click") });
            // my lanes (a "road") also take a drop (HoverRelease: pressed on a road, released over the lane): the box spans the
            // lane from end to end, the tween blinks while the finger is over it (no extra lights)
            return !player ? obj : obj.Disabled("TweenColor").With("list", () => Find(path).GetComponent<Sky.Privirex.list>())
                .With("tcLight", () => null).With("twLight", () => null).With("tpLight", () => null)
                .With("m_Center", () => new UnityEngine.Vector3((near + far) / 2, LaneY(lane), 0)).With("m_Size", () => new UnityEngine.Vector3(far - near, 189, 1));
        }
        /// <summary>A result animation of the game-over view: a UIPlayTween playing its own tween, whose end calls nextOverStates (as wired in the editor).</summary>
        static Obj OverAnim(string name)
        {
            return new Obj("gameManager/overView/" + name, null, true, "UIPlayTween", "TweenScale")
                .With("onFinished", () => new List<EventDelegate> { new EventDelegate(() => Find("gameManager/overView").GetComponent<Sky.Privirex.GameOverViewHandler>().nextOverStates()) });
        }
        /// <summary>One of my hand slots: tapping it (its button's onClick, as wired in the editor) runs HandSheepButton.onClick.</summary>
        static Obj HandSlot(string path)
        {
            return new Obj(path, null, true, "Sky.Privirex.HandSheepButton", "UIButton")
                .With("onClick", () => new List<EventDelegate> { new EventDelegate(Find(path).GetComponent<Sky.Privirex.HandSheepButton>(), "onClick") });
        }
        /// <summary>The child at path, put at (x, y) along its lane.</summary>
        static UnityEngine.GameObject Point(string path, float x, float y)
        {
            var go = Find(path);
            go.transform.localPosition = new UnityEngine.Vector3(x, y, 0);
            return go;
        }
        static Obj Fruit(string name, float x) { return new Obj("BuffFruitMgr/" + name, null, true, "BuffFruit", "TweenPosition", "TweenScale", "TweenAlpha").Disabled("TweenPosition", "TweenScale", "TweenAlpha").At(x, LaneY(1)); }
        static Obj LanePoint(int lane) { return new Obj("Prop/gopoint-" + lane, null, true).At(0, LaneY(lane)); }
        static T[] Lanes<T>(Func<int, T> lane) { var a = new T[5]; for (int i = 0; i < 5; i++) a[i] = lane(i + 1); return a; }

        /// <summary>A scene not in the table still gets the NGUI root.</summary>
        public static Obj[] For(string scene) { return Table.TryGetValue(scene, out var objs) ? objs : new[] { UiRoot(), UiCamera() }; }
    }
}
