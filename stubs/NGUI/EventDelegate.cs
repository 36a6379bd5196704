// Stands in for NGUI's EventDelegate: a callback (a delegate, or a target behaviour and a method name) kept in lists and executed in order.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

[System.Serializable]
public class EventDelegate
{
    public delegate void Callback();

    public MonoBehaviour target;
    public string methodName;
    public bool oneShot;
    public object[] parameters;
    Callback cached;

    public EventDelegate() { }
    public EventDelegate(Callback call) { Set(call); }
    public EventDelegate(MonoBehaviour target, string methodName) { Set(target, methodName); }

    public bool isValid { get { return cached != null || (target != null && !string.IsNullOrEmpty(methodName)); } }

    public void Set(Callback call) { cached = call; target = call == null ? null : call.Target as MonoBehaviour; methodName = call == null ? null : call.Method.Name; }
    public void Set(MonoBehaviour target, string methodName) { cached = null; this.target = target; this.methodName = methodName; }

    /// <summary>Runs the callback; a (target, method name) pair calls the target's method of that name (public or not).</summary>
    public bool Execute()
    {
        if (cached != null) { cached(); return true; }
        if (target == null || string.IsNullOrEmpty(methodName)) return false;
        var m = target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
        if (m == null) { Debug.LogError("EventDelegate: " + target.GetType().Name + " has no method " + methodName); return false; }
        var ps = m.GetParameters();
        object[] args = ps.Length == 0 ? null : (parameters != null && parameters.Length == ps.Length ? parameters : new object[ps.Length]);
        m.Invoke(target, args);
        return true;
    }

    public override string ToString() { return cached != null ? cached.Method.Name : (target == null ? "" : target.GetType().Name + "/" + methodName); }

    public static void Execute(List<EventDelegate> list)
    {
        if (list == null) return;
        for (int i = 0; i < list.Count;)
        {
            var d = list[i];
            if (d == null) { list.RemoveAt(i); continue; }
            d.Execute();
            if (i >= list.Count) break;
            if (list[i] != d) continue;
            if (d.oneShot) { list.RemoveAt(i); continue; }
            ++i;
        }
    }

    public static bool IsValid(List<EventDelegate> list)
    {
        if (list == null) return false;
        foreach (var d in list) if (d != null && d.isValid) return true;
        return false;
    }

    static bool Same(EventDelegate d, Callback call) { return d != null && d.cached != null && d.cached.Equals(call); }

    public static EventDelegate Set(List<EventDelegate> list, Callback callback)
    {
        if (list == null) return null;
        var d = new EventDelegate(callback);
        list.Clear(); list.Add(d); return d;
    }
    public static void Set(List<EventDelegate> list, EventDelegate del) { if (list == null) return; list.Clear(); list.Add(del); }

    public static EventDelegate Add(List<EventDelegate> list, Callback callback) { return Add(list, callback, false); }
    public static EventDelegate Add(List<EventDelegate> list, Callback callback, bool oneShot)
    {
        if (list == null) return null;
        foreach (var d in list) if (Same(d, callback)) return d;
        var nd = new EventDelegate(callback) { oneShot = oneShot };
        list.Add(nd); return nd;
    }
    public static void Add(List<EventDelegate> list, EventDelegate ev) { Add(list, ev, ev != null && ev.oneShot); }
    public static void Add(List<EventDelegate> list, EventDelegate ev, bool oneShot)
    {
        if (list == null || ev == null) return;
        foreach (var d in list) if (d == ev || (d != null && d.target == ev.target && d.methodName == ev.methodName && d.cached == ev.cached && ev.cached == null)) return;
        var copy = new EventDelegate { target = ev.target, methodName = ev.methodName, cached = ev.cached, parameters = ev.parameters, oneShot = oneShot };
        list.Add(copy);
    }

    public static bool Remove(List<EventDelegate> list, Callback callback)
    {
        if (list == null) return false;
        for (int i = 0; i < list.Count; i++) if (Same(list[i], callback)) { list.RemoveAt(i); return true; }
        return false;
    }
    public static bool Remove(List<EventDelegate> list, EventDelegate ev)
    {
        if (list == null || ev == null) return false;
        for (int i = 0; i < list.Count; i++)
        {
            var d = list[i];
            if (d == ev || (d != null && d.target == ev.target && d.methodName == ev.methodName && Equals(d.cached, ev.cached))) { list.RemoveAt(i); return true; }
        }
        return false;
    }
}
