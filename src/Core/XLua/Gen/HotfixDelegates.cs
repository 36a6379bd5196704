/*
 * Declares the delegate shapes used for xLua hotfix calls, each marked with the HotfixDelegate
 * attribute. Only the parameter and return types define a shape, and parameters are named by
 * position alone. Most shapes start with an object parameter; the others take only plain values or
 * nothing. Game types such as BUFFType, PropInv, sheep and sheepOwner keep their exact types,
 * alongside Unity vectors and generic collections.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Sky.Privirex;

namespace XLua
{
    /// <summary>
    /// Smallest shapes: one object argument, returning bool here and nothing in
    /// __Gen_Hotfix_Delegate1.
    /// </summary>
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate0(object p0);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate1(object p0);
    /// <summary>
    /// BUFFType argument; its values run from WIND 1 and DOUBLE_SCORE 2 up to AddScoreMin 5.
    /// </summary>
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate10(object p0, BUFFType p1);
    /// <summary>
    /// Long, BUFFType and int follow the leading object in that fixed order; the same types in
    /// another order need a different delegate.
    /// </summary>
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate11(object p0, long p1, BUFFType p2, int p3);
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate12(object p0, BUFFType p1);
    [HotfixDelegate]
    public delegate List<Buff> __Gen_Hotfix_Delegate13(object p0);
    /// <summary>
    /// Array forms: a BUFFType array here and a Buff array in __Gen_Hotfix_Delegate15.
    /// </summary>
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate14(object p0, BUFFType[] p1);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate15(object p0, Buff[] p1);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate100(object p0, object p1, int p2);
    [HotfixDelegate]
    public delegate List<PropHole> __Gen_Hotfix_Delegate101(object p0);
    /// <summary>
    /// PropInv looked up by two ints; whole tables come back as Dictionary&lt;int, PropInv&gt; from
    /// __Gen_Hotfix_Delegate103 and Dictionary&lt;long, PropInv&gt; from __Gen_Hotfix_Delegate110.
    /// </summary>
    [HotfixDelegate]
    public delegate PropInv __Gen_Hotfix_Delegate102(object p0, int p1, int p2);
    [HotfixDelegate]
    public delegate Dictionary<int, PropInv> __Gen_Hotfix_Delegate103(object p0);
    /// <summary>
    /// Result is an INGAMEPROPHOLEID, which includes INGAMEPROPHOLEID_ERROR at -1 as well as the
    /// hole ids 0 to 2.
    /// </summary>
    [HotfixDelegate]
    public delegate INGAMEPROPHOLEID __Gen_Hotfix_Delegate104(object p0, int p1, int p2);
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate105(object p0, int p1, int p2);
    /// <summary>
    /// Returns NotifyProtocol, spelled with its full namespace, from two object arguments.
    /// </summary>
    [HotfixDelegate]
    public delegate com.melretra.yangyang.protobuf.NotifyProtocol __Gen_Hotfix_Delegate106(object p0, object p1);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate107(object p0, object p1, int[] p2);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate108(object p0, object p1, Vector2[] p2);
    /// <summary>
    /// Int, object and Vector2 array after the leading object; __Gen_Hotfix_Delegate108 has the
    /// same shape without the int.
    /// </summary>
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate109(object p0, int p1, object p2, Vector2[] p3);
    [HotfixDelegate]
    public delegate Dictionary<long, PropInv> __Gen_Hotfix_Delegate110(object p0);
    /// <summary>
    /// Because PropInv is passed by ref, an implementation can assign the caller's own PropInv
    /// variable.
    /// </summary>
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate111(object p0, ref PropInv p1, object p2);
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate112(object p0, long p1);
    /// <summary>
    /// Having no leading object parameter, this shape matches calls made with no instance argument;
    /// the shapes returning NoticeView, PropInfoPage and PropObjectManager are the same kind.
    /// </summary>
    [HotfixDelegate]
    public delegate NoticeMgr __Gen_Hotfix_Delegate113();
    /// <summary>
    /// An IEnumerator result runs lazily, one step each time the caller advances it, as coroutines
    /// do.
    /// </summary>
    [HotfixDelegate]
    public delegate IEnumerator __Gen_Hotfix_Delegate114(object p0, object p1, object p2);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate115(object p0, object p1, object p2, object p3, object p4);
    [HotfixDelegate]
    public delegate AnnouncementInfo __Gen_Hotfix_Delegate116(object p0);
    [HotfixDelegate]
    public delegate NoticeView __Gen_Hotfix_Delegate117();
    [HotfixDelegate]
    public delegate PropInfoPage __Gen_Hotfix_Delegate118();
    [HotfixDelegate]
    public delegate PropInfoPage __Gen_Hotfix_Delegate119(Vector3 p0);
    /// <summary>
    /// Bool result from an object, four ints and a long.
    /// </summary>
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate120(object p0, int p1, int p2, int p3, int p4, long p5);
    /// <summary>
    /// Vector3 result from a long, two ints and an object, with no leading object parameter.
    /// </summary>
    [HotfixDelegate]
    public delegate Vector3 __Gen_Hotfix_Delegate121(long p0, int p1, int p2, object p3);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate122(object p0, int p1, long p2, bool p3, object p4, int p5);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate123(object p0, Vector3 p1);
    [HotfixDelegate]
    public delegate IEnumerator __Gen_Hotfix_Delegate124(object p0, Vector3 p1);
    [HotfixDelegate]
    public delegate Vector3 __Gen_Hotfix_Delegate125(object p0, int p1);
    [HotfixDelegate]
    public delegate PropObjectManager __Gen_Hotfix_Delegate126();
    /// <summary>
    /// Maps each PropType to a ReceiveUsePropBDCFun, the delegate type nested in PropObjectManager.
    /// </summary>
    [HotfixDelegate]
    public delegate Dictionary<yangyang.Type.PropType, PropObjectManager.ReceiveUsePropBDCFun> __Gen_Hotfix_Delegate127(object p0);
    [HotfixDelegate]
    public delegate Dictionary<int, PropObject> __Gen_Hotfix_Delegate128(object p0);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate129(object p0, int p1, long p2, int p3);
    [HotfixDelegate]
    public delegate PropObject __Gen_Hotfix_Delegate130(object p0, int p1);
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate131(object p0, yangyang.Type.PropType p1, object p2);
    /// <summary>
    /// Receiver-less shapes returning replay and sheepBase.
    /// </summary>
    [HotfixDelegate]
    public delegate replay __Gen_Hotfix_Delegate132();
    [HotfixDelegate]
    public delegate sheepBase __Gen_Hotfix_Delegate133();
    [HotfixDelegate]
    public delegate sheepInfo __Gen_Hotfix_Delegate134(object p0, int p1);
    [HotfixDelegate]
    public delegate float __Gen_Hotfix_Delegate135(object p0);
    [HotfixDelegate]
    public delegate List<int> __Gen_Hotfix_Delegate136(object p0, sheepOwner p1);
    /// <summary>
    /// Differs from __Gen_Hotfix_Delegate138 only in its first parameter, int instead of object;
    /// sheepOwner is -1 for MySheep and 1 for EnemySheep.
    /// </summary>
    [HotfixDelegate]
    public delegate sheep __Gen_Hotfix_Delegate137(int p0, sheepOwner p1);
    [HotfixDelegate]
    public delegate sheep __Gen_Hotfix_Delegate138(object p0, sheepOwner p1);
    [HotfixDelegate]
    public delegate List<sheep> __Gen_Hotfix_Delegate139(object p0);
    /// <summary>
    /// Under C# rules, an implementation must assign both out List&lt;sheep&gt; parameters before
    /// it returns its bool.
    /// </summary>
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate140(object p0, object p1, out List<sheep> p2, out List<sheep> p3);
    [HotfixDelegate]
    public delegate CombatListSheepInfo __Gen_Hotfix_Delegate141(object p0);
    /// <summary>
    /// Receiver-less, returning a CombatListSheepInfo array.
    /// </summary>
    [HotfixDelegate]
    public delegate CombatListSheepInfo[] __Gen_Hotfix_Delegate142();
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate143(object p0, sheepOwner p1);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate144(object p0, int p1, int p2, int p3);
    [HotfixDelegate]
    public delegate sheepCard __Gen_Hotfix_Delegate145(object p0, int p1);
    /// <summary>
    /// Chooses a sheepCard by GETCARDTYPE, either GETCARD_HEAD 0 or GETCARD_END 1;
    /// __Gen_Hotfix_Delegate145 takes an int instead.
    /// </summary>
    [HotfixDelegate]
    public delegate sheepCard __Gen_Hotfix_Delegate146(object p0, GETCARDTYPE p1);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate147(object p0, float p1, long p2);
    /// <summary>
    /// Read half of a pair over KeyValuePair&lt;object, string&gt;; __Gen_Hotfix_Delegate149 takes
    /// the same pair as an argument.
    /// </summary>
    [HotfixDelegate]
    public delegate KeyValuePair<object, string> __Gen_Hotfix_Delegate148(object p0);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate149(object p0, KeyValuePair<object, string> p1);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate150(object p0, object p1, bool p2);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate151(object p0, int p1, float p2);
    /// <summary>
    /// Bool result from an object, a second object and two floats.
    /// </summary>
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate152(object p0, object p1, float p2, float p3);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate153(object p0, object p1, Vector3 p2);
    [HotfixDelegate]
    public delegate Vector2 __Gen_Hotfix_Delegate154(object p0, int p1);
    [HotfixDelegate]
    public delegate Transform __Gen_Hotfix_Delegate155(object p0);
    /// <summary>
    /// The nullable int lets callers pass null as well as any int value.
    /// </summary>
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate156(object p0, int? p1);
}
