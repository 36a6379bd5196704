/*
 * Declares the delegate types xLua's hotfix feature uses to send a patched C# method's call into a
 * Lua function, plus the raw Lua-callable function signature and the token kinds of xLua's
 * template engine. Each [HotfixDelegate] type describes one call shape: a return type and an
 * ordered parameter list, where an instance method's own object comes first as p0. Many
 * reference-type parameters are declared as object, while ints, longs, floats, bools, enums,
 * arrays and Unity structs keep their exact types, so one delegate can serve every method sharing
 * that shape. The types hold no state and need no call order; they are only signatures.
 */
using System;
using System.Collections.Generic;
using XLua;


namespace XLua
{
    /// <summary>
    /// The attribute marks the delegate as a signature xLua's hotfix support may bind to. Here p0
    /// is either the patched method's own instance or the single reference-type argument of a
    /// static method, and the exact Social_RecentChatCtrl return type is kept so the Lua result
    /// converts back to it.
    /// </summary>
    [HotfixDelegate]
    public delegate Sky.Privirex.Social_RecentChatCtrl __Gen_Hotfix_Delegate360(object p0);
    /// <summary>
    /// With no parameters at all there is no instance slot, so this shape fits a static member that
    /// takes nothing and returns a WeeklySignedView.
    /// </summary>
    [HotfixDelegate]
    public delegate Sky.Privirex.WeeklySignedView __Gen_Hotfix_Delegate361();
    /// <summary>
    /// Value-type parameters keep their position as well as their type: the int sits second,
    /// between objects, and Lua receives the five arguments in this same order.
    /// </summary>
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate362(object p0, int p1, object p2, object p3, object p4);
    /// <summary>
    /// Generic return types are written out in full, including the nested ReceiveFun type, so the
    /// Lua return value converts to exactly this dictionary type.
    /// </summary>
    [HotfixDelegate]
    public delegate System.Collections.Generic.Dictionary<int, Sky.Privirex.NetWorkManager.ReceiveFun> __Gen_Hotfix_Delegate363(object p0);
    [HotfixDelegate]
    public delegate UIAtlas __Gen_Hotfix_Delegate364();
    /// <summary>
    /// Same return type as the delegate above but one extra int parameter, so it is a separate
    /// delegate; a shape differs whenever the parameter list does.
    /// </summary>
    [HotfixDelegate]
    public delegate UIAtlas __Gen_Hotfix_Delegate365(int p0);
    /// <summary>
    /// DateTime is a struct and stays typed, so this fits a static method from DateTime to long.
    /// </summary>
    [HotfixDelegate]
    public delegate long __Gen_Hotfix_Delegate366(System.DateTime p0);
    [HotfixDelegate]
    public delegate long __Gen_Hotfix_Delegate367();
    [HotfixDelegate]
    public delegate System.Collections.Generic.Dictionary<string, object> __Gen_Hotfix_Delegate368(object p0);
    /// <summary>
    /// The return is typed object, so any method returning a reference type whose shape is one
    /// object argument can share this delegate.
    /// </summary>
    [HotfixDelegate]
    public delegate object __Gen_Hotfix_Delegate369(object p0);
    /// <summary>
    /// Delegates are ordered by the text of their number, so 37 follows 369 and precedes 370; 38,
    /// 39, 4 and 40 are placed the same way. Here p0 carries its own FlyLblInfo type rather than
    /// object.
    /// </summary>
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate37(Sky.Privirex.FlyLblStack.FlyLblInfo p0, object p1, object p2);
    [HotfixDelegate]
    public delegate System.DateTime __Gen_Hotfix_Delegate370();
    [HotfixDelegate]
    public delegate System.DateTime __Gen_Hotfix_Delegate371(double p0);
    /// <summary>
    /// The enum parameter keeps its own type, so the Lua side receives a CoinType value rather than
    /// a plain object.
    /// </summary>
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate372(yangyang.Type.CoinType p0, long p1);
    /// <summary>
    /// Three floats with a float result and no leading object fit a static numeric helper of that
    /// shape.
    /// </summary>
    [HotfixDelegate]
    public delegate float __Gen_Hotfix_Delegate373(float p0, float p1, float p2);
    [HotfixDelegate]
    public delegate Sky.Privirex.NetworkConfig __Gen_Hotfix_Delegate374();
    [HotfixDelegate]
    public delegate UnityEngine.Texture2D __Gen_Hotfix_Delegate375(object p0);
    [HotfixDelegate]
    public delegate global::Guide __Gen_Hotfix_Delegate376(object p0);
    /// <summary>
    /// Methods returning IEnumerator, such as coroutine bodies, map here; the Lua replacement has
    /// to return a value usable as an IEnumerator for the caller to step through.
    /// </summary>
    [HotfixDelegate]
    public delegate System.Collections.IEnumerator __Gen_Hotfix_Delegate377(object p0, float p1, int p2);
    [HotfixDelegate]
    public delegate System.Collections.IEnumerator __Gen_Hotfix_Delegate378(object p0, float p1);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate379(bool p0);
    [HotfixDelegate]
    public delegate int __Gen_Hotfix_Delegate38(object p0, yangyang.Type.FriendStateType p1);
    /// <summary>
    /// A Vector3 keeps its struct type between object and value parameters; the order object,
    /// object, Vector3, float, int must match the patched method exactly.
    /// </summary>
    [HotfixDelegate]
    public delegate System.Collections.IEnumerator __Gen_Hotfix_Delegate380(object p0, object p1, UnityEngine.Vector3 p2, float p3, int p4);
    [HotfixDelegate]
    public delegate Sky.Privirex.sheep __Gen_Hotfix_Delegate381(object p0, int p1, int p2);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate382(object p0, int p1, int[] p2);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate383(object p0, object p1, object p2, bool p3, int p4);
    [HotfixDelegate]
    public delegate UnityEngine.GameObject __Gen_Hotfix_Delegate384(object p0, bool p1);
    /// <summary>
    /// The purchasing failure reason is an enum and so stays typed, letting Lua read which
    /// initialization failure occurred.
    /// </summary>
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate385(object p0, UnityEngine.Purchasing.InitializationFailureReason p1);
    /// <summary>
    /// The PurchaseProcessingResult returned by Lua converts back to that enum for the C# caller.
    /// </summary>
    [HotfixDelegate]
    public delegate UnityEngine.Purchasing.PurchaseProcessingResult __Gen_Hotfix_Delegate386(object p0, object p1);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate387(object p0, object p1, UnityEngine.Purchasing.PurchaseFailureReason p2);
    [HotfixDelegate]
    public delegate string __Gen_Hotfix_Delegate388();
    [HotfixDelegate]
    public delegate string __Gen_Hotfix_Delegate389(object p0, object p1, object p2);
    [HotfixDelegate]
    public delegate int __Gen_Hotfix_Delegate39(object p0, long p1, long p2);
    [HotfixDelegate]
    public delegate Sky.Privirex.PlatformInterFace __Gen_Hotfix_Delegate390();
    [HotfixDelegate]
    public delegate Sky.Privirex.SceneLoadManager __Gen_Hotfix_Delegate391();
    [HotfixDelegate]
    public delegate com.melretra.yangyang.protobuf.ChatInfo __Gen_Hotfix_Delegate392(object p0);
    [HotfixDelegate]
    public delegate com.melretra.yangyang.protobuf.PlayerInfo __Gen_Hotfix_Delegate393();
    [HotfixDelegate]
    public delegate Sky.Privirex.UserStatus __Gen_Hotfix_Delegate394();
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate395(Sky.Privirex.UserStatus p0);
    [HotfixDelegate]
    public delegate System.Collections.Generic.List<string> __Gen_Hotfix_Delegate396();
    [HotfixDelegate]
    public delegate System.Collections.Generic.List<int> __Gen_Hotfix_Delegate397();
    [HotfixDelegate]
    public delegate com.melretra.yangyang.protobuf.RoomInfo __Gen_Hotfix_Delegate398();
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate399(long p0);
    /// <summary>
    /// Two objects and no return is one of the broadest shapes: an instance method with one
    /// reference argument, or a static method with two, returning void.
    /// </summary>
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate4(object p0, object p1);
    [HotfixDelegate]
    public delegate System.Collections.Generic.Dictionary<long, com.melretra.yangyang.protobuf.Friend> __Gen_Hotfix_Delegate40(object p0);
    [HotfixDelegate]
    public delegate com.melretra.yangyang.protobuf.EnterTableResp __Gen_Hotfix_Delegate400();
    [HotfixDelegate]
    public delegate System.Collections.Generic.List<com.melretra.yangyang.protobuf.GroundRock> __Gen_Hotfix_Delegate401();
    [HotfixDelegate]
    public delegate com.melretra.yangyang.protobuf.SettleRepotBDC __Gen_Hotfix_Delegate402();
    [HotfixDelegate]
    public delegate System.Collections.Generic.List<com.melretra.yangyang.protobuf.PlayerInGame> __Gen_Hotfix_Delegate403();
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate404(long p0, object p1);
    [HotfixDelegate]
    public delegate byte[] __Gen_Hotfix_Delegate405(object p0, int p1, int p2);
    [HotfixDelegate]
    public delegate ProtoBuf.Meta.RuntimeTypeModel __Gen_Hotfix_Delegate406(object p0);
    [HotfixDelegate]
    public delegate Sky.Privirex.MSG_CommndBDC __Gen_Hotfix_Delegate407(object p0);
    /// <summary>
    /// The return is a delegate type, Action&lt;Action, Action&gt;, kept in full so Lua must hand
    /// back something convertible to that action.
    /// </summary>
    [HotfixDelegate]
    public delegate System.Action<System.Action, System.Action> __Gen_Hotfix_Delegate408(object p0);
    [HotfixDelegate]
    public delegate Sky.Privirex.NetWorkManager __Gen_Hotfix_Delegate409();
    [HotfixDelegate]
    public delegate System.Collections.Generic.List<long> __Gen_Hotfix_Delegate41(object p0);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate410(object p0, object p1, object p2, object p3, bool p4, bool p5);
    [HotfixDelegate]
    public delegate com.melretra.yangyang.protobuf.NotifyProtocol __Gen_Hotfix_Delegate411(object p0, object p1, int p2, bool p3);
    [HotfixDelegate]
    public delegate byte[] __Gen_Hotfix_Delegate412(object p0, object p1, bool p2);
    /// <summary>
    /// The object[] parameter keeps its array type; arrays are not collapsed to a single object
    /// here, in line with int[], long[] and string[] elsewhere.
    /// </summary>
    [HotfixDelegate]
    public delegate object __Gen_Hotfix_Delegate413(object p0, int p1, object[] p2);
    [HotfixDelegate]
    public delegate Sky.Privirex.ChatHandler __Gen_Hotfix_Delegate414();
    [HotfixDelegate]
    public delegate Sky.Privirex.WordsItemInfo __Gen_Hotfix_Delegate415(object p0, object p1, bool p2);
    [HotfixDelegate]
    public delegate Sky.Privirex.WordsItemInfo __Gen_Hotfix_Delegate416(object p0, object p1, object p2);
    [HotfixDelegate]
    public delegate Sky.Privirex.WordsItemInfo __Gen_Hotfix_Delegate417(object p0, long p1);
    [HotfixDelegate]
    public delegate long[] __Gen_Hotfix_Delegate418(object p0, object p1);
    [HotfixDelegate]
    public delegate System.Collections.Generic.List<Sky.Privirex.WordsItemInfo> __Gen_Hotfix_Delegate419(object p0);
    [HotfixDelegate]
    public delegate Sky.Privirex.FriendSys __Gen_Hotfix_Delegate42();
    [HotfixDelegate]
    public delegate Sky.Privirex.ShareHandler __Gen_Hotfix_Delegate420();
    [HotfixDelegate]
    public delegate Sky.Privirex.inGame_prop __Gen_Hotfix_Delegate421();
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate422(bool p0);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate423(bool p0, int p1);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate424(long p0, int p1, int p2);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate425(bool p0, int p1, int p2);
    [HotfixDelegate]
    public delegate Sky.Privirex.sheep __Gen_Hotfix_Delegate426(object p0);
    [HotfixDelegate]
    public delegate UnityEngine.Vector3 __Gen_Hotfix_Delegate427(object p0, object p1);
    [HotfixDelegate]
    public delegate Sky.Privirex.sheep __Gen_Hotfix_Delegate428(object p0, object p1, object p2);
    /// <summary>
    /// A bool then an int with no leading object fits a static method returning the list type.
    /// </summary>
    [HotfixDelegate]
    public delegate Sky.Privirex.list __Gen_Hotfix_Delegate429(bool p0, int p1);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate43(object p0, long[] p1);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate430(Sky.Privirex.list.SameSheepInfo p0, int p1, int p2);
    [HotfixDelegate]
    public delegate string __Gen_Hotfix_Delegate431(int p0);
    [HotfixDelegate]
    public delegate Sky.Privirex.matchRound __Gen_Hotfix_Delegate432();
    [HotfixDelegate]
    public delegate Sky.Privirex.MainThreadCall __Gen_Hotfix_Delegate433();
    [HotfixDelegate]
    public delegate MonsterLove.StateMachine.StateMachine<Sky.Privirex.GameMode> __Gen_Hotfix_Delegate434(object p0);
    [HotfixDelegate]
    public delegate MonsterLove.StateMachine.StateMachine<Sky.Privirex.GameStates> __Gen_Hotfix_Delegate435(object p0);
    [HotfixDelegate]
    public delegate Sky.Privirex.gameManager __Gen_Hotfix_Delegate436();
    [HotfixDelegate]
    public delegate Sky.Privirex.sheepCard __Gen_Hotfix_Delegate437(object p0, int p1, long p2);
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate438(object p0, object p1, long p2, int p3);
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate439(object p0, object p1, int p2);
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate44(object p0, long[] p1);
    /// <summary>
    /// Nullable&lt;long&gt; is a struct and is kept whole, so Lua sees either a long or nil for p2.
    /// </summary>
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate440(object p0, int p1, System.Nullable<long> p2);
    [HotfixDelegate]
    public delegate com.melretra.yangyang.protobuf.GameFrameBDC __Gen_Hotfix_Delegate441(object p0);
    /// <summary>
    /// Eight parameters, the longest list here; positions p0 to p7 must line up one to one with the
    /// patched method's arguments, mixing objects, an int, a Vector3 and two bools.
    /// </summary>
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate442(object p0, int p1, UnityEngine.Vector3 p2, object p3, object p4, int p5, bool p6, bool p7);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate443(object p0, bool p1, int[] p2);
    [HotfixDelegate]
    public delegate int __Gen_Hotfix_Delegate444(object p0, long p1);
    [HotfixDelegate]
    public delegate Sky.Privirex.sheepCardCtrl __Gen_Hotfix_Delegate445(object p0, long p1);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate446(object p0, int p1, UnityEngine.Vector3 p2);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate447(object p0, float p1, float p2);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate448(object p0, long p1, long p2);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate449(object p0, long p1, long p2, bool p3);
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate45(object p0, long p1, int p2);
    /// <summary>
    /// No leading object, and the parameter is a KeyValuePair struct with both generic arguments
    /// kept, so this fits a static predicate over dictionary entries.
    /// </summary>
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate450(System.Collections.Generic.KeyValuePair<long, com.melretra.yangyang.protobuf.GameFrameBDC> p0);
    [HotfixDelegate]
    public delegate Sky.Privirex.LoadingHandler __Gen_Hotfix_Delegate451();
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate452(object p0, object p1, float p2);
    /// <summary>
    /// A uint stays unsigned; it is not widened to int or long in the signature.
    /// </summary>
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate453(object p0, uint p1);
    [HotfixDelegate]
    public delegate System.Collections.Generic.List<com.melretra.yangyang.protobuf.ModeInfo> __Gen_Hotfix_Delegate454(object p0, object p1);
    [HotfixDelegate]
    public delegate com.melretra.yangyang.protobuf.ModeInfo __Gen_Hotfix_Delegate455(object p0);
    [HotfixDelegate]
    public delegate Sky.Privirex.ModelChooseView __Gen_Hotfix_Delegate456();
    /// <summary>
    /// The StateMachine return type is spelled with its full generic argument, so each state enum
    /// yields its own delegate: this one differs from 434 and 435 only in that argument.
    /// </summary>
    [HotfixDelegate]
    public delegate MonsterLove.StateMachine.StateMachine<Sky.Privirex.SheepStates> __Gen_Hotfix_Delegate457(object p0);
    [HotfixDelegate]
    public delegate Sky.Privirex.sheep __Gen_Hotfix_Delegate458(int p0);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate459(object p0, object p1, int p2, Sky.Privirex.Buff[] p3);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate46(object p0, object p1, yangyang.Type.SearchType p2);
    [HotfixDelegate]
    public delegate int __Gen_Hotfix_Delegate460(object p0, float p1);
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate461(object p0, Sky.Privirex.BUBBLE_RULE_TYPE p1, Sky.Privirex.BUBBLE_RULE_TYPE p2);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate462(object p0, Sky.Privirex.BUBBLE_RULE_TYPE p1);
    [HotfixDelegate]
    public delegate Sky.Privirex.AssetBundleLoad __Gen_Hotfix_Delegate463();
    [HotfixDelegate]
    public delegate System.Collections.IEnumerator __Gen_Hotfix_Delegate464(object p0, object p1, object p2, object p3, object p4);
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate465(object p0, object p1, object p2);
    /// <summary>
    /// Hash128 is a Unity struct and keeps its type in the third position, between two objects and
    /// three more objects.
    /// </summary>
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate466(object p0, object p1, UnityEngine.Hash128 p2, object p3, object p4, object p5);
    [HotfixDelegate]
    public delegate System.Collections.IEnumerator __Gen_Hotfix_Delegate467(object p0, object p1, object p2, object p3);
    [HotfixDelegate]
    public delegate UnityEngine.AsyncOperation __Gen_Hotfix_Delegate468(object p0, object p1, object p2, object p3);
    [HotfixDelegate]
    public delegate UnityEngine.AssetBundle __Gen_Hotfix_Delegate469(object p0, object p1, object p2, object p3);
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate47(object p0, yangyang.Type.FriendRelationshipType p1, object p2);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate470(object p0, object p1, object p2, object p3, int p4);
    /// <summary>
    /// Returning UnityEngine.Object[] and returning a single UnityEngine.Object, as in the next
    /// delegate, are separate shapes even with the same one-object parameter list.
    /// </summary>
    [HotfixDelegate]
    public delegate UnityEngine.Object[] __Gen_Hotfix_Delegate471(object p0);
    [HotfixDelegate]
    public delegate UnityEngine.Object __Gen_Hotfix_Delegate472(object p0);
    [HotfixDelegate]
    public delegate UnityEngine.Object[] __Gen_Hotfix_Delegate473(object p0, object p1);
    [HotfixDelegate]
    public delegate UnityEngine.AssetBundle __Gen_Hotfix_Delegate474(object p0, object p1);
    [HotfixDelegate]
    public delegate Sky.Privirex.GameLoadResource __Gen_Hotfix_Delegate475();
    [HotfixDelegate]
    public delegate System.Collections.Generic.Dictionary<string, string> __Gen_Hotfix_Delegate476(object p0);
    /// <summary>
    /// This and the following pairs match a setter-like shape, returning bool from an instance and
    /// an array, next to a getter-like shape returning that array from the instance alone.
    /// </summary>
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate477(object p0, UnityEngine.Vector3[] p1);
    [HotfixDelegate]
    public delegate UnityEngine.Vector3[] __Gen_Hotfix_Delegate478(object p0);
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate479(object p0, UnityEngine.Vector2[] p1);
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate48(object p0, yangyang.Type.FriendRelationshipType p1, int p2, int p3, bool p4, object p5);
    [HotfixDelegate]
    public delegate UnityEngine.Vector2[] __Gen_Hotfix_Delegate480(object p0);
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate481(object p0, UnityEngine.Vector2 p1);
    [HotfixDelegate]
    public delegate UnityEngine.Vector2 __Gen_Hotfix_Delegate482(object p0);
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate483(object p0, UnityEngine.Vector3 p1);
    [HotfixDelegate]
    public delegate UnityEngine.Vector3 __Gen_Hotfix_Delegate484(object p0);
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate485(object p0, bool[] p1);
    /// <summary>
    /// A bool[] return from one object differs from the delegate below only by the extra bool and
    /// int parameters.
    /// </summary>
    [HotfixDelegate]
    public delegate bool[] __Gen_Hotfix_Delegate486(object p0);
    [HotfixDelegate]
    public delegate bool[] __Gen_Hotfix_Delegate487(object p0, bool p1, int p2);
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate488(object p0, int[] p1);
    [HotfixDelegate]
    public delegate int[] __Gen_Hotfix_Delegate489(object p0);
    [HotfixDelegate]
    public delegate Sky.Privirex.sheepCard __Gen_Hotfix_Delegate49(object p0);
    [HotfixDelegate]
    public delegate int[] __Gen_Hotfix_Delegate490(object p0, int p1, int p2);
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate491(object p0, float[] p1);
    [HotfixDelegate]
    public delegate float[] __Gen_Hotfix_Delegate492(object p0);
    [HotfixDelegate]
    public delegate float[] __Gen_Hotfix_Delegate493(object p0, float p1, int p2);
    /// <summary>
    /// A char stays typed, and string[] keeps its array type, so the Lua side gets a character
    /// value and a string array.
    /// </summary>
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate494(object p0, char p1, string[] p2);
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate495(object p0, string[] p1);
    [HotfixDelegate]
    public delegate string[] __Gen_Hotfix_Delegate496(object p0, char p1);
    [HotfixDelegate]
    public delegate string[] __Gen_Hotfix_Delegate497(object p0);
    [HotfixDelegate]
    public delegate string[] __Gen_Hotfix_Delegate498(object p0, char p1, object p2, int p3);
    [HotfixDelegate]
    public delegate string[] __Gen_Hotfix_Delegate499(object p0, object p1, int p2);
    /// <summary>
    /// Two objects with a bool result; as with delegate 4, any method of this broad shape can share
    /// it.
    /// </summary>
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate5(object p0, object p1);
    [HotfixDelegate]
    public delegate System.Collections.Generic.List<Sky.Privirex.sheepCard> __Gen_Hotfix_Delegate50(object p0);
    /// <summary>
    /// A long with no leading object fits a static method from a long to a string.
    /// </summary>
    [HotfixDelegate]
    public delegate string __Gen_Hotfix_Delegate500(long p0);
    [HotfixDelegate]
    public delegate com.melretra.yangyang.protobuf.PlayerInfo __Gen_Hotfix_Delegate501(long p0);
    [HotfixDelegate]
    public delegate System.Collections.Generic.Dictionary<string, object> __Gen_Hotfix_Delegate502(long p0);
    [HotfixDelegate]
    public delegate System.IO.FileStream __Gen_Hotfix_Delegate503(object p0);
    [HotfixDelegate]
    public delegate byte[] __Gen_Hotfix_Delegate504(object p0);
    [HotfixDelegate]
    public delegate System.Threading.ManualResetEvent __Gen_Hotfix_Delegate505(object p0);
    /// <summary>
    /// The pair's key type is written as object while its value stays string, so only the key's own
    /// type is widened in this signature.
    /// </summary>
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate506(object p0, System.Collections.Generic.KeyValuePair<object, string> p1);
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate507(object p0, Sky.Privirex.ViewManager.ViewInfo p1);
    /// <summary>
    /// Platform is kept as its own type after the leading object; delegate 78 has the same tail
    /// without the object, so instance and static forms of one shape get separate delegates.
    /// </summary>
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate508(object p0, Platform p1, int p2, object p3);
    [HotfixDelegate]
    public delegate Sky.Privirex.HandSheepStates __Gen_Hotfix_Delegate51(object p0);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate52(object p0, Sky.Privirex.HandSheepStates p1);
    /// <summary>
    /// The return is Action&lt;int, string&gt;, so the Lua result must convert to a delegate taking
    /// an int and a string.
    /// </summary>
    [HotfixDelegate]
    public delegate System.Action<int, string> __Gen_Hotfix_Delegate53(object p0);
    [HotfixDelegate]
    public delegate Sky.Privirex.InviteSys __Gen_Hotfix_Delegate54();
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate55(object p0, long p1, yangyang.Type.HandleMsg p2);
    [HotfixDelegate]
    public delegate Sky.Privirex.awards_Props __Gen_Hotfix_Delegate56(object p0);
    [HotfixDelegate]
    public delegate Sky.Privirex.LimitShopItem __Gen_Hotfix_Delegate57(object p0);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate58(object p0, Sky.Privirex.LimitShopItem p1);
    [HotfixDelegate]
    public delegate Sky.Privirex.shopItemUnion __Gen_Hotfix_Delegate59(object p0);
    [HotfixDelegate]
    public delegate int __Gen_Hotfix_Delegate6(object p0);
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate60(object p0, object p1, Sky.Privirex.LimitShopItem p2, bool p3);
    [HotfixDelegate]
    public delegate Sky.Privirex.UIAnimationManager __Gen_Hotfix_Delegate61();
    /// <summary>
    /// UIAnimationName keeps its enum type in second place; the long and bool after it keep theirs
    /// too.
    /// </summary>
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate62(object p0, Sky.Privirex.UIAnimationName p1, long p2, bool p3, object p4);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate63(object p0, long p1, bool p2, object p3);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate64(object p0, object p1, float p2, object p3);
    [HotfixDelegate]
    public delegate Sky.Privirex.WorldChatMgr __Gen_Hotfix_Delegate65();
    [HotfixDelegate]
    public delegate int __Gen_Hotfix_Delegate66(object p0, object p1);
    [HotfixDelegate]
    public delegate Sky.Privirex.WorldChatView __Gen_Hotfix_Delegate67();
    [HotfixDelegate]
    public delegate com.melretra.yangyang.protobuf.Friend __Gen_Hotfix_Delegate68(object p0);
    [HotfixDelegate]
    public delegate UIScrollView __Gen_Hotfix_Delegate69(object p0);
    [HotfixDelegate]
    public delegate long __Gen_Hotfix_Delegate7(object p0);
    [HotfixDelegate]
    public delegate Sky.Privirex.BattleReport __Gen_Hotfix_Delegate70(object p0, object p1);
    [HotfixDelegate]
    public delegate System.Collections.Generic.List<Sky.Privirex.BattleReport> __Gen_Hotfix_Delegate71(object p0);
    [HotfixDelegate]
    public delegate Sky.Privirex.BattleReportType __Gen_Hotfix_Delegate72(object p0);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate73(object p0, Sky.Privirex.BattleReportType p1);
    /// <summary>
    /// A single long with a bool result and no leading object fits a static check over a long.
    /// </summary>
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate74(long p0);
    [HotfixDelegate]
    public delegate Sky.Privirex.BattleReport __Gen_Hotfix_Delegate75(object p0);
    [HotfixDelegate]
    public delegate int __Gen_Hotfix_Delegate76(object p0, int p1);
    [HotfixDelegate]
    public delegate Sky.Privirex.BattleReport_share_View __Gen_Hotfix_Delegate77();
    /// <summary>
    /// Same Platform, int, object tail as delegate 508 but with no leading object, so this fits a
    /// static method.
    /// </summary>
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate78(Platform p0, int p1, object p2);
    [HotfixDelegate]
    public delegate string __Gen_Hotfix_Delegate79(object p0, Sky.Privirex.BUBBLE_RULE_TYPE p1);
    /// <summary>
    /// One object then a long fits an instance method taking a long and returning nothing.
    /// </summary>
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate8(object p0, long p1);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate80(object p0, object p1, long p2);
    [HotfixDelegate]
    public delegate int __Gen_Hotfix_Delegate81(object p0, object p1, object p2);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate82(object p0, Sky.Privirex.Mission_tab_TYPE p1);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate83(object p0, object p1, int p2, int p3);
    [HotfixDelegate]
    public delegate string __Gen_Hotfix_Delegate84(object p0, int p1, int p2);
    [HotfixDelegate]
    public delegate Sky.Privirex.MissionView __Gen_Hotfix_Delegate85();
    [HotfixDelegate]
    public delegate Sky.Privirex.tbl_mission_info __Gen_Hotfix_Delegate86(object p0);
    /// <summary>
    /// Two ints to an int, with no object, fits a static method of that shape.
    /// </summary>
    [HotfixDelegate]
    public delegate int __Gen_Hotfix_Delegate87(int p0, int p1);
    [HotfixDelegate]
    public delegate Sky.Privirex.tbl_mission_info_Item __Gen_Hotfix_Delegate88(object p0);
    /// <summary>
    /// The awards_Prop[] array keeps its element type and is the only parameter, so this fits a
    /// static method that takes the array.
    /// </summary>
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate89(Sky.Privirex.awards_Prop[] p0);
    [HotfixDelegate]
    public delegate Sky.Privirex.BUFFType __Gen_Hotfix_Delegate9(object p0);
    [HotfixDelegate]
    public delegate System.Collections.Generic.List<Sky.Privirex.awards_Prop> __Gen_Hotfix_Delegate90(object p0);
    [HotfixDelegate]
    public delegate Sky.Privirex.getAwardsTip_View __Gen_Hotfix_Delegate91();
    [HotfixDelegate]
    public delegate Sky.Privirex.MSG_CommndManager __Gen_Hotfix_Delegate92();
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate93(object p0, int p1, object p2, object p3);
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate94(object p0, int p1);
    /// <summary>
    /// Differs from 434 only in the state machine's generic argument, GameStates instead of
    /// GameMode.
    /// </summary>
    [HotfixDelegate]
    public delegate System.Type __Gen_Hotfix_Delegate95(object p0, int p1);
    [HotfixDelegate]
    public delegate Sky.Privirex.Coin __Gen_Hotfix_Delegate96(object p0);
    [HotfixDelegate]
    public delegate com.melretra.yangyang.protobuf.Prop __Gen_Hotfix_Delegate97(object p0);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate98(object p0, int p1, bool p2);
    /// <summary>
    /// The dictionary's key type is the nested AttriEnum of PropInv, kept in full in the return
    /// type.
    /// </summary>
    [HotfixDelegate]
    public delegate System.Collections.Generic.Dictionary<Sky.Privirex.PropInv.AttriEnum, object> __Gen_Hotfix_Delegate99(object p0);
}

namespace XLua.LuaDLL
{
    /// <summary>
    /// Shape of a C# function callable from Lua: L is the native Lua state pointer, and the int
    /// result is how many values the function pushed onto the Lua stack as its results, so 0 means
    /// it returns nothing to Lua.
    /// </summary>
    public delegate int lua_CSFunction(System.IntPtr L);
    
}

namespace XLua.TemplateEngine
{
    /// <summary>
    /// Kinds of token the template engine splits a template into; as an enum without explicit
    /// values, Code is 0, Eval is 1 and Text is 2.
    /// </summary>
    public enum TokenType
    {
        /// <summary>
        /// Template code that is run as statements and not written to the output.
        /// </summary>
        Code,
        /// <summary>
        /// An expression whose value is written into the output.
        /// </summary>
        Eval,
        /// <summary>
        /// Literal template text passed through as written.
        /// </summary>
        Text,
    }
}
