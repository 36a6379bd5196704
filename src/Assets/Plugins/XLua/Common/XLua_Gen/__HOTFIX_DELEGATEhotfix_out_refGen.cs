/*
 * Declares delegate types that XLua's hotfix bridging uses to call Lua functions in place of C#
 * methods, with each type standing for one call shape. A Lua function bound to one of these types
 * receives exactly the listed parameters, and its result is converted to the declared return type.
 * Every parameter of a plain class type is widened to object. Value types such as int, long,
 * float, bool, enums, Unity vectors and colors, and nullables keep their exact types, as do arrays
 * and ref or out parameters, so a shape encodes both arity and value-type layout. The declarations
 * hold no state and need no call order; they only fix signatures.
 */
using System;
namespace XLua
{
    /// <summary>
    /// Each declaration carries XLua.HotfixDelegateAttribute, which marks the type for XLua's
    /// hotfix bridging. The numbers in the names are ordered as text, not by value, which is why 16
    /// sits between 159 and 160 and 2 follows 199. Nothing in this file reads the number. This
    /// shape takes four reference arguments widened to object and a trailing bool, so any matching
    /// call fits it whatever the concrete classes are.
    /// </summary>
    [XLua.HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate157(object p0, object p1, object p2, object p3, bool p4);
    /// <summary>
    /// Returning System.Collections.IEnumerator lets a bound Lua function stand in for a
    /// coroutine-style method. The value the Lua side hands back must convert to that interface for
    /// the caller to iterate it.
    /// </summary>
    [XLua.HotfixDelegateAttribute]
    public delegate System.Collections.IEnumerator __Gen_Hotfix_Delegate158(object p0, object p1);
    /// <summary>
    /// The nested enum IMgr.MgrNotify is passed as its own type rather than object. The Lua
    /// function therefore receives the enum value itself, between two widened reference arguments.
    /// </summary>
    [XLua.HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate159(object p0, Sky.Privirex.IMgr.MgrNotify p1, object p2);
    /// <summary>
    /// With no parameters at all, this shape can only match calls that pass nothing, not even an
    /// object in the first slot. The function's whole job is to produce the concrete return value.
    /// </summary>
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.BuffFruitMgr __Gen_Hotfix_Delegate16();
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.TitleHandler __Gen_Hotfix_Delegate160();
    [XLua.HotfixDelegateAttribute]
    public delegate UnityEngine.GameObject __Gen_Hotfix_Delegate161();
    /// <summary>
    /// A parameterless shape returning int. The Lua result is converted to a 32-bit integer, so a
    /// bound function must return a number in int range.
    /// </summary>
    [XLua.HotfixDelegateAttribute]
    public delegate int __Gen_Hotfix_Delegate162();
    [XLua.HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate163(object p0, Sky.Privirex.ViewType p1);
    /// <summary>
    /// Seven reference arguments, all widened to object. Any void call with seven such parameters
    /// fits this single type, because only the count and the positions of value types tell shapes
    /// apart.
    /// </summary>
    [XLua.HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate164(object p0, object p1, object p2, object p3, object p4, object p5, object p6);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.BDCProccesser __Gen_Hotfix_Delegate165();
    [XLua.HotfixDelegateAttribute]
    public delegate UniEventDispatcher.NotificationCenter __Gen_Hotfix_Delegate166(object p0);
    /// <summary>
    /// Delegate167 (object, object, int, bool) and Delegate168 (object, object, object, bool)
    /// differ only in the third slot. An int there selects 167 and a reference type selects 168,
    /// which shows how one value-type position splits otherwise identical shapes.
    /// </summary>
    [XLua.HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate167(object p0, object p1, int p2, bool p3);
    [XLua.HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate168(object p0, object p1, object p2, bool p3);
    [XLua.HotfixDelegateAttribute]
    public delegate string __Gen_Hotfix_Delegate169(object p0, object p1);
    /// <summary>
    /// Three ints and a bool follow the object argument. Position matters, so a call with the same
    /// types in another order would need a different shape.
    /// </summary>
    [XLua.HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate17(object p0, int p1, int p2, int p3, bool p4);
    [XLua.HotfixDelegateAttribute]
    public delegate System.Collections.Generic.List<Sky.Privirex.FiveDayItem> __Gen_Hotfix_Delegate170(object p0);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.GrassState __Gen_Hotfix_Delegate171(object p0);
    /// <summary>
    /// The result is itself a delegate. The Lua side must return something convertible to
    /// Action&lt;uint&gt;, which the caller keeps and invokes later with a uint rather than getting
    /// a value now.
    /// </summary>
    [XLua.HotfixDelegateAttribute]
    public delegate System.Action<uint> __Gen_Hotfix_Delegate172(object p0);
    [XLua.HotfixDelegateAttribute]
    public delegate System.Action __Gen_Hotfix_Delegate173(object p0);
    /// <summary>
    /// Delegate161, this one and Delegate175 all return GameObject. They are told apart only by
    /// taking zero, one or two object arguments.
    /// </summary>
    [XLua.HotfixDelegateAttribute]
    public delegate UnityEngine.GameObject __Gen_Hotfix_Delegate174(object p0);
    [XLua.HotfixDelegateAttribute]
    public delegate UnityEngine.GameObject __Gen_Hotfix_Delegate175(object p0, object p1);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.SoundManager __Gen_Hotfix_Delegate176();
    [XLua.HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate177(object p0, float p1);
    /// <summary>
    /// The ref parameter keeps its declared AudioSource type instead of becoming object, because
    /// the callee may assign a new instance back. Through XLua the current value goes into Lua, and
    /// the updated one comes back as an extra return value that is written into p1.
    /// </summary>
    [XLua.HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate178(object p0, ref UnityEngine.AudioSource p1);
    [XLua.HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate179(object p0, Sky.Privirex.SoundManager.SoundEnum p1, float p2);
    /// <summary>
    /// BuffFruit is written without a namespace. By C# lookup it resolves from the XLua namespace,
    /// the global namespace or the imported System namespace.
    /// </summary>
    [XLua.HotfixDelegateAttribute]
    public delegate BuffFruit __Gen_Hotfix_Delegate18(object p0, int p1);
    [XLua.HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate180(object p0, Sky.Privirex.SoundManager.SoundEnum p1, bool p2);
    [XLua.HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate181(object p0, Sky.Privirex.SoundManager.SoundEnum p1);
    /// <summary>
    /// Delegate182 and Delegate183 share the tail (float, bool, bool). 182 keeps
    /// SoundManager.SoundEnum in the second slot, while 183 has object there, so an enum-typed call
    /// and a reference-typed call cannot share one type.
    /// </summary>
    [XLua.HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate182(object p0, Sky.Privirex.SoundManager.SoundEnum p1, object p2, float p3, bool p4, bool p5);
    [XLua.HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate183(object p0, object p1, object p2, float p3, bool p4, bool p5);
    [XLua.HotfixDelegateAttribute]
    public delegate UnityEngine.AudioSource __Gen_Hotfix_Delegate184(object p0);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.ViewManager __Gen_Hotfix_Delegate185();
    [XLua.HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate186(object p0, object p1, Sky.Privirex.ViewType p2, bool p3);
    /// <summary>
    /// ViewManager.ViewInfo is returned here and taken directly as the first parameter by the next
    /// four shapes, instead of being widened to object. Only that type is accepted in the leading
    /// slot of those signatures.
    /// </summary>
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.ViewManager.ViewInfo __Gen_Hotfix_Delegate187();
    [XLua.HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate188(Sky.Privirex.ViewManager.ViewInfo p0);
    /// <summary>
    /// A predicate over a ViewInfo with no other input. The Lua result is converted to bool for the
    /// caller.
    /// </summary>
    [XLua.HotfixDelegateAttribute]
    public delegate bool __Gen_Hotfix_Delegate189(Sky.Privirex.ViewManager.ViewInfo p0);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.ChallengeBasicInfo __Gen_Hotfix_Delegate19(object p0);
    [XLua.HotfixDelegateAttribute]
    public delegate string __Gen_Hotfix_Delegate190(Sky.Privirex.ViewManager.ViewInfo p0);
    [XLua.HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate191(Sky.Privirex.ViewManager.ViewInfo p0, object p1, object p2, object p3, Sky.Privirex.ViewType p4);
    [XLua.HotfixDelegateAttribute]
    public delegate System.Collections.Generic.List<Sky.Privirex.RewardsInfo> __Gen_Hotfix_Delegate192(object p0);
    [XLua.HotfixDelegateAttribute]
    public delegate System.Collections.Generic.List<int> __Gen_Hotfix_Delegate193(object p0);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.MatchView __Gen_Hotfix_Delegate194();
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.MatchCtrl __Gen_Hotfix_Delegate195(object p0);
    [XLua.HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate196(object p0, int p1, int p2, int p3, int p4, int p5);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.ChestCtrl __Gen_Hotfix_Delegate197();
    /// <summary>
    /// Through XLua, a bound function returns the bool result first and then one value per out
    /// parameter, in order. For this shape that is bool, then three ints filling p2, p3 and p4,
    /// while p0 and p1 arrive as ordinary arguments.
    /// </summary>
    [XLua.HotfixDelegateAttribute]
    public delegate bool __Gen_Hotfix_Delegate198(int p0, int p1, out int p2, out int p3, out int p4);
    /// <summary>
    /// The same pattern with one int input: the Lua side returns the bool followed by two ints that
    /// land in p1 and p2.
    /// </summary>
    [XLua.HotfixDelegateAttribute]
    public delegate bool __Gen_Hotfix_Delegate199(int p0, out int p1, out int p2);
    [XLua.HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate2(object p0, int p1);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.ChallengeMyInfo __Gen_Hotfix_Delegate20(object p0);
    /// <summary>
    /// The long keeps its full 64-bit width across the bridge. Narrowing it to int would lose
    /// values above 2147483647, and the mix of int, long and object fixes this shape's identity.
    /// </summary>
    [XLua.HotfixDelegateAttribute]
    public delegate System.Collections.IEnumerator __Gen_Hotfix_Delegate200(object p0, int p1, long p2, object p3);
    [XLua.HotfixDelegateAttribute]
    public delegate bool __Gen_Hotfix_Delegate201(object p0, object p1, bool p2);
    /// <summary>
    /// UnityEngine.Advertisements.ShowResult is an enum, so it is passed by its own type in the
    /// second slot rather than as object.
    /// </summary>
    [XLua.HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate202(object p0, UnityEngine.Advertisements.ShowResult p1);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.ChangeHeadMgr __Gen_Hotfix_Delegate203(object p0);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.ChangeHeadView __Gen_Hotfix_Delegate204(object p0);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.ChestView __Gen_Hotfix_Delegate205();
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.ChestMgr __Gen_Hotfix_Delegate206();
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.EmailManager __Gen_Hotfix_Delegate207(object p0);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.EmailView __Gen_Hotfix_Delegate208(object p0);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.GrassUpManager __Gen_Hotfix_Delegate209(object p0);
    /// <summary>
    /// A closed generic such as StateMachine&lt;ChallengeStates&gt; is a distinct type from
    /// StateMachine&lt;OverStates&gt; in Delegate249. The two returns therefore need separate
    /// shapes even though their definitions match.
    /// </summary>
    [XLua.HotfixDelegateAttribute]
    public delegate MonsterLove.StateMachine.StateMachine<Sky.Privirex.ChallengeStates> __Gen_Hotfix_Delegate21(object p0);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.GrassUpView __Gen_Hotfix_Delegate210(object p0);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.ShopHeadIconView __Gen_Hotfix_Delegate211();
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.ShopMgr __Gen_Hotfix_Delegate212();
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.PropManager __Gen_Hotfix_Delegate213(object p0);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.ShopMgr.ProductEnum __Gen_Hotfix_Delegate214(object p0);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.IMsg __Gen_Hotfix_Delegate215(object p0);
    [XLua.HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate216(object p0, Sky.Privirex.ShopMgr.ProductEnum p1);
    [XLua.HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate217(object p0, Sky.Privirex.ShopMgr.ProductEnum p1, bool p2, Sky.Privirex.ShopMgr.PopEnum p3);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.ShopMgr __Gen_Hotfix_Delegate218(object p0);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.IapShopView __Gen_Hotfix_Delegate219(object p0);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.ChallengeView __Gen_Hotfix_Delegate22();
    /// <summary>
    /// Returning Nullable&lt;ShopMgr.ProductEnum&gt; lets the result be absent. A null result gives
    /// HasValue false, and a value gives the enum member.
    /// </summary>
    [XLua.HotfixDelegateAttribute]
    public delegate System.Nullable<Sky.Privirex.ShopMgr.ProductEnum> __Gen_Hotfix_Delegate220(object p0);
    /// <summary>
    /// The nullable parameter keeps its exact type. The Lua function may receive either an enum
    /// value or nil for p1.
    /// </summary>
    [XLua.HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate221(object p0, System.Nullable<Sky.Privirex.ShopMgr.ProductEnum> p1);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.MatchMgr __Gen_Hotfix_Delegate222(object p0);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.MatchView __Gen_Hotfix_Delegate223(object p0);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.MatchCtrl.MatchStateEnum __Gen_Hotfix_Delegate224(object p0);
    [XLua.HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate225(object p0, Sky.Privirex.MatchCtrl.MatchStateEnum p1);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.PhraseMgr __Gen_Hotfix_Delegate226(object p0);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.PhraseView __Gen_Hotfix_Delegate227(object p0);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.PropPackMgr __Gen_Hotfix_Delegate228(object p0);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.PropPackView __Gen_Hotfix_Delegate229(object p0);
    [XLua.HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate23(object p0, int p1, object p2);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.PropReadyView __Gen_Hotfix_Delegate230(object p0);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.PropReadyMgr __Gen_Hotfix_Delegate231(object p0);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.ReadyFightMgr __Gen_Hotfix_Delegate232(object p0);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.ReadyFightView __Gen_Hotfix_Delegate233(object p0);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.RoomChooseMgr __Gen_Hotfix_Delegate234(object p0);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.RoomChooseView __Gen_Hotfix_Delegate235(object p0);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.ShopView __Gen_Hotfix_Delegate236();
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.SocialView __Gen_Hotfix_Delegate237(object p0);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.Social_FindFriendView __Gen_Hotfix_Delegate238(object p0);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.FriendSys __Gen_Hotfix_Delegate239(object p0);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.awards_Prop __Gen_Hotfix_Delegate24(object p0);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.Social_FriendsView __Gen_Hotfix_Delegate240(object p0);
    /// <summary>
    /// A protocol message type is returned, selected by an int argument. The int stays typed, so
    /// only calls with (object, int) match.
    /// </summary>
    [XLua.HotfixDelegateAttribute]
    public delegate com.melretra.yangyang.protobuf.Friend __Gen_Hotfix_Delegate241(object p0, int p1);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.Social_RecentChatView __Gen_Hotfix_Delegate242(object p0);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.ShopFashionView __Gen_Hotfix_Delegate243();
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.ChangeNameViewHandler __Gen_Hotfix_Delegate244();
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.ChestLevelChangeHandler __Gen_Hotfix_Delegate245();
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.ChestCtrl __Gen_Hotfix_Delegate246(object p0);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.DetailInfoHandler __Gen_Hotfix_Delegate247();
    /// <summary>
    /// UIPlayTween is named without a namespace and resolves by the same lookup as BuffFruit above.
    /// </summary>
    [XLua.HotfixDelegateAttribute]
    public delegate UIPlayTween __Gen_Hotfix_Delegate248(object p0);
    [XLua.HotfixDelegateAttribute]
    public delegate MonsterLove.StateMachine.StateMachine<Sky.Privirex.OverStates> __Gen_Hotfix_Delegate249(object p0);
    /// <summary>
    /// Delegate25, Delegate26, Delegate28 and Delegate29 all involve yangyang.Type.CoinType.
    /// Keeping the enum typed splits them by arity and by where it sits: returned, second
    /// parameter, second with a long, or paired with longs and no leading object.
    /// </summary>
    [XLua.HotfixDelegateAttribute]
    public delegate yangyang.Type.CoinType __Gen_Hotfix_Delegate25(object p0);
    [XLua.HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate250(object p0, object p1, object p2, int p3);
    [XLua.HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate251(object p0, Sky.Privirex.EndStates p1);
    /// <summary>
    /// A parameterless predicate: no arguments, and the Lua result is converted to bool.
    /// </summary>
    [XLua.HotfixDelegateAttribute]
    public delegate bool __Gen_Hotfix_Delegate252();
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.GameOver_VictoryData __Gen_Hotfix_Delegate253(object p0);
    [XLua.HotfixDelegateAttribute]
    public delegate System.Collections.IEnumerator __Gen_Hotfix_Delegate254(object p0, int p1, int p2);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.InfoCardHandler __Gen_Hotfix_Delegate255();
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.LevelChangeHandler __Gen_Hotfix_Delegate256();
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.LoadingHandler __Gen_Hotfix_Delegate257();
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.LoadingTips __Gen_Hotfix_Delegate258(object p0);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.ModelGudieHandler __Gen_Hotfix_Delegate259();
    [XLua.HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate26(object p0, yangyang.Type.CoinType p1);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.NetLoadingHandler __Gen_Hotfix_Delegate260();
    [XLua.HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate261(object p0, long p1, int p2);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.PropBuyHandler __Gen_Hotfix_Delegate262();
    [XLua.HotfixDelegateAttribute]
    public delegate com.melretra.yangyang.protobuf.PlayerMatchInfo __Gen_Hotfix_Delegate263(object p0);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.RankInfoHandler __Gen_Hotfix_Delegate264();
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.RenewHandler __Gen_Hotfix_Delegate265();
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.RuleHandler __Gen_Hotfix_Delegate266();
    [XLua.HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate267(object p0, UnityEngine.Vector3 p1, UnityEngine.Vector3 p2, UnityEngine.Vector3 p3);
    /// <summary>
    /// UnityEngine.Vector3 is a struct, so it passes by its own type in the third slot. It sits
    /// among ints and two bools that must also line up by position.
    /// </summary>
    [XLua.HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate268(object p0, int p1, UnityEngine.Vector3 p2, int p3, int p4, int p5, bool p6, bool p7);
    [XLua.HotfixDelegateAttribute]
    public delegate System.Collections.IEnumerator __Gen_Hotfix_Delegate269(object p0, object p1, float p2, float p3, float p4);
    [XLua.HotfixDelegateAttribute]
    public delegate string __Gen_Hotfix_Delegate27(object p0);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.SeasonChangeHandler __Gen_Hotfix_Delegate270();
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.SeasonDataHandler __Gen_Hotfix_Delegate271();
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.SeasonRewardHandler __Gen_Hotfix_Delegate272();
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.SeasonRuleHandler __Gen_Hotfix_Delegate273();
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.SettingHandler __Gen_Hotfix_Delegate274();
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.ShopCtrl __Gen_Hotfix_Delegate275(object p0);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.SurrenderHandler __Gen_Hotfix_Delegate276();
    [XLua.HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate277(object p0, Sky.Privirex.Userinfo_type p1);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.UserInfoViewHandler __Gen_Hotfix_Delegate278();
    [XLua.HotfixDelegateAttribute]
    public delegate System.Collections.Generic.List<Sky.Privirex.PropInv> __Gen_Hotfix_Delegate279(object p0);
    [XLua.HotfixDelegateAttribute]
    public delegate bool __Gen_Hotfix_Delegate28(object p0, yangyang.Type.CoinType p1, long p2);
    /// <summary>
    /// The result is a dictionary keyed by long. The Lua side must return something convertible to
    /// that exact generic type, because the key and value types are part of the signature.
    /// </summary>
    [XLua.HotfixDelegateAttribute]
    public delegate System.Collections.Generic.Dictionary<long, com.melretra.yangyang.protobuf.UserTreasure> __Gen_Hotfix_Delegate280(object p0);
    /// <summary>
    /// Arrays are reference types, yet int[] keeps its element type here instead of becoming
    /// object, as string[] in Delegate293 and Vector2[] in Delegate3 also do.
    /// </summary>
    [XLua.HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate281(object p0, int[] p1);
    /// <summary>
    /// Delegate282 and Delegate283 use the same three kinds of parameter in different orders. 282
    /// starts with SheepType and has no leading object, while 283 starts with object, so each fits
    /// only its own ordering.
    /// </summary>
    [XLua.HotfixDelegateAttribute]
    public delegate System.Collections.Generic.List<long> __Gen_Hotfix_Delegate282(Sky.Privirex.SheepType p0, int p1, object p2);
    [XLua.HotfixDelegateAttribute]
    public delegate System.Collections.Generic.List<long> __Gen_Hotfix_Delegate283(object p0, Sky.Privirex.SheepType p1, int p2);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.LoginCtrl.LoginMode __Gen_Hotfix_Delegate284(object p0);
    [XLua.HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate285(object p0, Sky.Privirex.LoginCtrl.LoginMode p1);
    [XLua.HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate286(object p0, int p1, long p2, object p3);
    [XLua.HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate287(object p0, int p1, long p2);
    [XLua.HotfixDelegateAttribute]
    public delegate System.Collections.Generic.List<object> __Gen_Hotfix_Delegate288(object p0);
    [XLua.HotfixDelegateAttribute]
    public delegate System.Collections.Generic.Dictionary<string, Sky.Privirex.PhraseMgr.PhraseItem> __Gen_Hotfix_Delegate289(object p0);
    /// <summary>
    /// Eight parameters mixing three floats, two Vector3s, a Color and two widened objects.
    /// Delegate300 and Delegate301 drop the Color and then a Vector3, giving three separate shapes.
    /// </summary>
    [XLua.HotfixDelegateAttribute]
    public delegate bool __Gen_Hotfix_Delegate29(yangyang.Type.CoinType p0, long p1, yangyang.Type.CoinType p2, long p3);
    [XLua.HotfixDelegateAttribute]
    public delegate System.Collections.Generic.Dictionary<string, Sky.Privirex.PhraseMgr.PhraseItemInfo> __Gen_Hotfix_Delegate290(object p0);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.PhraseMgr.PhraseConfig __Gen_Hotfix_Delegate291(object p0);
    /// <summary>
    /// UnityEngine.Vector2 keeps its struct type in the last slot, after two widened reference
    /// arguments.
    /// </summary>
    [XLua.HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate292(object p0, object p1, UnityEngine.Vector2 p2);
    [XLua.HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate293(object p0, string[] p1);
    [XLua.HotfixDelegateAttribute]
    public delegate com.melretra.yangyang.protobuf.RoomInfo __Gen_Hotfix_Delegate294(object p0);
    /// <summary>
    /// The out list does not have to come last; a Nullable&lt;int&gt; input follows it. The Lua
    /// side returns the out value as an extra result, while p3 arrives as an argument that may be
    /// nil.
    /// </summary>
    [XLua.HotfixDelegateAttribute]
    public delegate com.melretra.yangyang.protobuf.NewPlayerMatchSeasonBonusBDC __Gen_Hotfix_Delegate295(object p0);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.ShopMgr.Renews __Gen_Hotfix_Delegate296(object p0);
    [XLua.HotfixDelegateAttribute]
    public delegate System.Collections.Generic.List<object> __Gen_Hotfix_Delegate297(object p0, int p1);
    [XLua.HotfixDelegateAttribute]
    public delegate System.Collections.Generic.Dictionary<string, object> __Gen_Hotfix_Delegate298(object p0, int p1);
    [XLua.HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate299(object p0, float p1, float p2, float p3, UnityEngine.Vector3 p4, UnityEngine.Vector3 p5, UnityEngine.Color p6, object p7);
    [XLua.HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate3(object p0, UnityEngine.Vector2[] p1);
    [XLua.HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate30(object p0, int p1, int p2);
    [XLua.HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate300(object p0, float p1, float p2, float p3, UnityEngine.Vector3 p4, UnityEngine.Vector3 p5, object p6);
    [XLua.HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate301(object p0, float p1, float p2, float p3, UnityEngine.Vector3 p4, object p5);
    [XLua.HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate302(object p0, float p1, float p2, float p3);
    [XLua.HotfixDelegateAttribute]
    public delegate System.Collections.Generic.Dictionary<string, object> __Gen_Hotfix_Delegate303(object p0, long p1);
    [XLua.HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate304(int p0);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.PopupTip __Gen_Hotfix_Delegate305();
    [XLua.HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate306(object p0, bool p1, object p2, object p3);
    [XLua.HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate307(object p0, object p1, object p2, object p3);
    /// <summary>
    /// Delegate308, Delegate309 and Delegate310 all return PopupTip, with 8, 9 and 10 parameters.
    /// 310 is the only one opening with a bool, and each has its bool at a different position.
    /// </summary>
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.PopupTip __Gen_Hotfix_Delegate308(object p0, object p1, object p2, object p3, object p4, object p5, bool p6, object p7);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.PopupTip __Gen_Hotfix_Delegate309(object p0, object p1, object p2, object p3, object p4, object p5, object p6, bool p7, object p8);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.tbl_email_info_Item __Gen_Hotfix_Delegate31(object p0);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.PopupTip __Gen_Hotfix_Delegate310(bool p0, object p1, object p2, object p3, object p4, object p5, object p6, object p7, bool p8, object p9);
    /// <summary>
    /// A single out parameter of a protocol message type. With a void return, the bound Lua
    /// function's first return value fills p2.
    /// </summary>
    [XLua.HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate311(object p0, object p1, out System.Collections.Generic.List<com.melretra.yangyang.protobuf.PropInfo> p2, System.Nullable<int> p3);
    [XLua.HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate312(object p0, object p1, out com.melretra.yangyang.protobuf.PropInfo p2);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.PropAttr __Gen_Hotfix_Delegate313(object p0, int p1);
    [XLua.HotfixDelegateAttribute]
    public delegate com.melretra.yangyang.protobuf.PropInfo __Gen_Hotfix_Delegate314(object p0, int p1);
    [XLua.HotfixDelegateAttribute]
    public delegate System.Collections.Generic.List<com.melretra.yangyang.protobuf.PropInfo> __Gen_Hotfix_Delegate315(object p0, int p1);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.AdsView __Gen_Hotfix_Delegate316();
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.AdsViewCtrl __Gen_Hotfix_Delegate317(object p0);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.ChangeHeadView __Gen_Hotfix_Delegate318();
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.ChangeHeadCtrl __Gen_Hotfix_Delegate319(object p0);
    [XLua.HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate32(object p0, bool p1);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.EmailDetailView __Gen_Hotfix_Delegate320();
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.EmailView __Gen_Hotfix_Delegate321();
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.EmailCtrl __Gen_Hotfix_Delegate322(object p0);
    /// <summary>
    /// Two bools sit between the reference arguments and two trailing longs. Swapping any long for
    /// an int would make a different shape.
    /// </summary>
    [XLua.HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate323(object p0, long p1, object p2, object p3, object p4, bool p5, bool p6, long p7, long p8);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.FiveDayView __Gen_Hotfix_Delegate324();
    [XLua.HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate325(object p0, int p1, object p2, int p3, object p4, object p5);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.GrassUpView __Gen_Hotfix_Delegate326();
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.GrassUpCtrl __Gen_Hotfix_Delegate327(object p0);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.IapShopView __Gen_Hotfix_Delegate328();
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.IapShopCtrl __Gen_Hotfix_Delegate329(object p0);
    [XLua.HotfixDelegateAttribute]
    public delegate System.Collections.Generic.List<Sky.Privirex.tbl_email_info_Item> __Gen_Hotfix_Delegate33(object p0);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.MainMenuView __Gen_Hotfix_Delegate330();
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.TitleHandler __Gen_Hotfix_Delegate331(object p0);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.PhraseView __Gen_Hotfix_Delegate332();
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.PhraseCtrl __Gen_Hotfix_Delegate333(object p0);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.PropPackView __Gen_Hotfix_Delegate334();
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.PropPackCtrl __Gen_Hotfix_Delegate335(object p0);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.PropReadyCtrl __Gen_Hotfix_Delegate336(object p0);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.PropReadyView __Gen_Hotfix_Delegate337();
    [XLua.HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate338(object p0, float p1, object p2);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.RankListView __Gen_Hotfix_Delegate339(object p0);
    [XLua.HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate34(object p0, object p1, object p2);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.RankListDetailView __Gen_Hotfix_Delegate340();
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.RankListView __Gen_Hotfix_Delegate341();
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.RankListCtrl __Gen_Hotfix_Delegate342(object p0);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.ReadyFightView __Gen_Hotfix_Delegate343();
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.ReadyFightCtrl __Gen_Hotfix_Delegate344(object p0);
    [XLua.HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate345(object p0, object p1, int p2, object p3);
    [XLua.HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate346(object p0, object p1, UnityEngine.Vector3 p2, UnityEngine.Vector3 p3, object p4);
    [XLua.HotfixDelegateAttribute]
    public delegate System.Collections.IEnumerator __Gen_Hotfix_Delegate347(object p0, int p1, object p2);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.RoomChooseView __Gen_Hotfix_Delegate348();
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.RoomChooseCtrl __Gen_Hotfix_Delegate349(object p0);
    /// <summary>
    /// The simplest shape: no arguments and no result. Only calls that pass nothing and expect
    /// nothing match it.
    /// </summary>
    [XLua.HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate35();
    /// <summary>
    /// The nested type RoomChooseView.SVModel keeps its own type in the second slot rather than
    /// being widened to object.
    /// </summary>
    [XLua.HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate350(object p0, Sky.Privirex.RoomChooseView.SVModel p1);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.sheepFashionShopCtrl __Gen_Hotfix_Delegate351(object p0);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.HeadIconShopCtrl __Gen_Hotfix_Delegate352(object p0);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.SocialView __Gen_Hotfix_Delegate353();
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.SocialCtrl __Gen_Hotfix_Delegate354(object p0);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.Social_FindFriendView __Gen_Hotfix_Delegate355();
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.Social_FindFriendCtrl __Gen_Hotfix_Delegate356(object p0);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.Social_FriendsView __Gen_Hotfix_Delegate357();
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.Social_FriendsCtrl __Gen_Hotfix_Delegate358(object p0);
    [XLua.HotfixDelegateAttribute]
    public delegate Sky.Privirex.Social_RecentChatView __Gen_Hotfix_Delegate359();
    /// <summary>
    /// Like Delegate158, the result must convert to IEnumerator, here with a single object argument
    /// as the only input.
    /// </summary>
    [XLua.HotfixDelegateAttribute]
    public delegate System.Collections.IEnumerator __Gen_Hotfix_Delegate36(object p0);
}
