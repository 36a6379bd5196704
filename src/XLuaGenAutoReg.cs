/*
 * Lets C# code call a Lua function through typed methods. Each method locks the shared
 * environment, pushes the Lua function stored under luaReference and its converted arguments onto
 * the raw Lua stack, and runs it in protected mode. It then converts any single result back to the
 * declared C# type and restores the stack. Every method uses the same luaEnv, its lock, its
 * translator, errorFuncRef and luaReference, so all calls on one bridge target the same Lua
 * function. Apart from the count and conversion of arguments and results, every method follows the
 * same sequence.
 */
using System;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the Lua function with four arguments and expects no result. self, im and onFinshed
        /// are typed only as object, so they go through PushAny, while slotIndex is pushed as a
        /// plain Lua integer.
        /// </summary>
        public void __Gen_Delegate_Imp348(object self, object im, int slotIndex, object onFinshed)
        {
// The lock serialises use of the single raw Lua state. Pushes from two threads at once would
// interleave on one stack and break every index computed from errFunc below.
lock (luaEnv.luaEnvLock)
{
    var L = luaEnv.rawL;
    // errFunc is used as the stack slot of the error handler pushed here, and later indices are
    // relative to it. For example, with 3 values already on the stack, the handler lands at 4, the
    // function at 5 and the four arguments at 6 to 9, while errFunc - 1 is 3, the old top.
    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
	var translator = luaEnv.translator;
    // The function must sit directly above the handler and below the arguments, because lua_pcall
    // finds it by counting back from the top by the argument count.
    LuaAPI.lua_getref(L, luaReference);
	translator.PushAny(L, self);
	translator.PushAny(L, im);
	LuaAPI.xlua_pushinteger(L, slotIndex);
	translator.PushAny(L, onFinshed);
    
    // Runs the function with 4 arguments and 0 results, using the handler at errFunc as the
    // message handler, so a Lua error comes back as a nonzero status instead of escaping the call.
    int __gen_error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
    // On failure, ThrowExceptionFromError receives errFunc - 1, the stack top from before this
    // method pushed anything.
    if(__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    // Drops the handler and whatever the call left, returning the stack to its height before the
    // method ran. Without this, each call would leave at least the handler behind and the stack
    // would grow.
    LuaAPI.lua_settop(L, errFunc - 1);
    
}
        }
        /// <summary>
        /// Same sequence with five arguments. The two Vector3 values use PushUnityEngineVector3
        /// rather than PushAny, so their conversion comes from a dedicated method for that struct
        /// type.
        /// </summary>
        public void __Gen_Delegate_Imp349(object self, object obj, UnityEngine.Vector3 localFrom, UnityEngine.Vector3 localTo, object onFinshed)
        {
lock (luaEnv.luaEnvLock)
{
    var L = luaEnv.rawL;
    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
	var translator = luaEnv.translator;
    LuaAPI.lua_getref(L, luaReference);
	translator.PushAny(L, self);
	translator.PushAny(L, obj);
	translator.PushUnityEngineVector3(L, localFrom);
	translator.PushUnityEngineVector3(L, localTo);
	translator.PushAny(L, onFinshed);
    
    // The count 5 must equal the number of values pushed after the function. A mismatch would make
    // lua_pcall take an argument, or the handler, as the function to call.
    int __gen_error = LuaAPI.lua_pcall(L, 5, 0, errFunc);
    if(__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    LuaAPI.lua_settop(L, errFunc - 1);
    
}
        }
        /// <summary>
        /// Converts the Lua function's single result to IEnumerator, so a value produced in Lua can
        /// be returned where C# expects an enumerator.
        /// </summary>
        public System.Collections.IEnumerator __Gen_Delegate_Imp350(object self, int count, object action)
        {
lock (luaEnv.luaEnvLock)
{
    var L = luaEnv.rawL;
    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
	var translator = luaEnv.translator;
    LuaAPI.lua_getref(L, luaReference);
	translator.PushAny(L, self);
	LuaAPI.xlua_pushinteger(L, count);
	translator.PushAny(L, action);
    
    // Asks for exactly 1 result. Lua pads with nil when the function returns nothing and discards
    // any extras, so the slot read below is always filled.
    int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
    if(__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    // After pcall, the function and its arguments are replaced by the results, so the single
    // result sits at errFunc + 1, the slot the function held. It must be read before lua_settop,
    // which pops it, and the cast throws InvalidCastException if the converted object is of
    // another type.
    System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
    LuaAPI.lua_settop(L, errFunc - 1);
    return __gen_ret;
}
        }
        /// <summary>
        /// Takes no arguments, so only the function is pushed. The result is converted through
        /// GetObject and cast to RoomChooseView.
        /// </summary>
        public Sky.Privirex.RoomChooseView __Gen_Delegate_Imp351()
        {
lock (luaEnv.luaEnvLock)
{
    var L = luaEnv.rawL;
    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
	var translator = luaEnv.translator;
    LuaAPI.lua_getref(L, luaReference);
    
    // With 0 arguments, the function is the top value when lua_pcall runs, right above the
    // handler.
    int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
    if(__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    Sky.Privirex.RoomChooseView __gen_ret = (Sky.Privirex.RoomChooseView)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.RoomChooseView));
    LuaAPI.lua_settop(L, errFunc - 1);
    return __gen_ret;
}
        }
        /// <summary>
        /// self is the only value pushed after the function, which is why the argument count is 1.
        /// The result comes back as RoomChooseCtrl.
        /// </summary>
        public Sky.Privirex.RoomChooseCtrl __Gen_Delegate_Imp352(object self)
        {
lock (luaEnv.luaEnvLock)
{
    var L = luaEnv.rawL;
    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
	var translator = luaEnv.translator;
    LuaAPI.lua_getref(L, luaReference);
	translator.PushAny(L, self);
    
    int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
    if(__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    Sky.Privirex.RoomChooseCtrl __gen_ret = (Sky.Privirex.RoomChooseCtrl)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.RoomChooseCtrl));
    LuaAPI.lua_settop(L, errFunc - 1);
    return __gen_ret;
}
        }
        /// <summary>
        /// Two arguments and no result. The order of the pushes gives the Lua function self first
        /// and model second.
        /// </summary>
        public void __Gen_Delegate_Imp353(object self, Sky.Privirex.RoomChooseView.SVModel model)
        {
lock (luaEnv.luaEnvLock)
{
    var L = luaEnv.rawL;
    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
	var translator = luaEnv.translator;
    LuaAPI.lua_getref(L, luaReference);
	translator.PushAny(L, self);
	// model goes through translator.Push rather than PushAny, so the overload picked at compile
	// time from its declared type SVModel decides how it is converted.
	translator.Push(L, model);
    
    int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
    if(__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    LuaAPI.lua_settop(L, errFunc - 1);
    
}
        }
        /// <summary>
        /// Same one-argument, one-result sequence as above, with the result cast to
        /// sheepFashionShopCtrl.
        /// </summary>
        public Sky.Privirex.sheepFashionShopCtrl __Gen_Delegate_Imp354(object self)
        {
lock (luaEnv.luaEnvLock)
{
    var L = luaEnv.rawL;
    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
	var translator = luaEnv.translator;
    LuaAPI.lua_getref(L, luaReference);
	translator.PushAny(L, self);
    
    int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
    if(__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    Sky.Privirex.sheepFashionShopCtrl __gen_ret = (Sky.Privirex.sheepFashionShopCtrl)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.sheepFashionShopCtrl));
    LuaAPI.lua_settop(L, errFunc - 1);
    return __gen_ret;
}
        }
        /// <summary>
        /// One argument, one result, cast to HeadIconShopCtrl.
        /// </summary>
        public Sky.Privirex.HeadIconShopCtrl __Gen_Delegate_Imp355(object self)
        {
lock (luaEnv.luaEnvLock)
{
    var L = luaEnv.rawL;
    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
	var translator = luaEnv.translator;
    LuaAPI.lua_getref(L, luaReference);
	translator.PushAny(L, self);
    
    int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
    if(__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    Sky.Privirex.HeadIconShopCtrl __gen_ret = (Sky.Privirex.HeadIconShopCtrl)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.HeadIconShopCtrl));
    LuaAPI.lua_settop(L, errFunc - 1);
    return __gen_ret;
}
        }
        /// <summary>
        /// Zero arguments, one result, cast to SocialView.
        /// </summary>
        public Sky.Privirex.SocialView __Gen_Delegate_Imp356()
        {
lock (luaEnv.luaEnvLock)
{
    var L = luaEnv.rawL;
    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
	var translator = luaEnv.translator;
    LuaAPI.lua_getref(L, luaReference);
    
    int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
    if(__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    Sky.Privirex.SocialView __gen_ret = (Sky.Privirex.SocialView)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.SocialView));
    LuaAPI.lua_settop(L, errFunc - 1);
    return __gen_ret;
}
        }
        /// <summary>
        /// One argument, one result, cast to SocialCtrl.
        /// </summary>
        public Sky.Privirex.SocialCtrl __Gen_Delegate_Imp357(object self)
        {
lock (luaEnv.luaEnvLock)
{
    var L = luaEnv.rawL;
    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
	var translator = luaEnv.translator;
    LuaAPI.lua_getref(L, luaReference);
	translator.PushAny(L, self);
    
    int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
    if(__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    Sky.Privirex.SocialCtrl __gen_ret = (Sky.Privirex.SocialCtrl)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.SocialCtrl));
    LuaAPI.lua_settop(L, errFunc - 1);
    return __gen_ret;
}
        }
        /// <summary>
        /// Zero arguments, one result, cast to Social_FindFriendView.
        /// </summary>
        public Sky.Privirex.Social_FindFriendView __Gen_Delegate_Imp358()
        {
lock (luaEnv.luaEnvLock)
{
    var L = luaEnv.rawL;
    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
	var translator = luaEnv.translator;
    LuaAPI.lua_getref(L, luaReference);
    
    int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
    if(__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    Sky.Privirex.Social_FindFriendView __gen_ret = (Sky.Privirex.Social_FindFriendView)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.Social_FindFriendView));
    LuaAPI.lua_settop(L, errFunc - 1);
    return __gen_ret;
}
        }
        /// <summary>
        /// One argument, one result, cast to Social_FindFriendCtrl.
        /// </summary>
        public Sky.Privirex.Social_FindFriendCtrl __Gen_Delegate_Imp359(object self)
        {
lock (luaEnv.luaEnvLock)
{
    var L = luaEnv.rawL;
    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
	var translator = luaEnv.translator;
    LuaAPI.lua_getref(L, luaReference);
	translator.PushAny(L, self);
    
    int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
    if(__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    Sky.Privirex.Social_FindFriendCtrl __gen_ret = (Sky.Privirex.Social_FindFriendCtrl)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.Social_FindFriendCtrl));
    LuaAPI.lua_settop(L, errFunc - 1);
    return __gen_ret;
}
        }
        /// <summary>
        /// Zero arguments, one result, cast to Social_FriendsView.
        /// </summary>
        public Sky.Privirex.Social_FriendsView __Gen_Delegate_Imp360()
        {
lock (luaEnv.luaEnvLock)
{
    var L = luaEnv.rawL;
    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
	var translator = luaEnv.translator;
    LuaAPI.lua_getref(L, luaReference);
    
    int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
    if(__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    Sky.Privirex.Social_FriendsView __gen_ret = (Sky.Privirex.Social_FriendsView)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.Social_FriendsView));
    LuaAPI.lua_settop(L, errFunc - 1);
    return __gen_ret;
}
        }
        /// <summary>
        /// One argument, one result, cast to Social_FriendsCtrl.
        /// </summary>
        public Sky.Privirex.Social_FriendsCtrl __Gen_Delegate_Imp361(object self)
        {
lock (luaEnv.luaEnvLock)
{
    var L = luaEnv.rawL;
    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
	var translator = luaEnv.translator;
    LuaAPI.lua_getref(L, luaReference);
	translator.PushAny(L, self);
    
    int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
    if(__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    Sky.Privirex.Social_FriendsCtrl __gen_ret = (Sky.Privirex.Social_FriendsCtrl)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.Social_FriendsCtrl));
    LuaAPI.lua_settop(L, errFunc - 1);
    return __gen_ret;
}
        }
        /// <summary>
        /// Zero arguments, one result, cast to Social_RecentChatView.
        /// </summary>
        public Sky.Privirex.Social_RecentChatView __Gen_Delegate_Imp362()
        {
lock (luaEnv.luaEnvLock)
{
    var L = luaEnv.rawL;
    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
	var translator = luaEnv.translator;
    LuaAPI.lua_getref(L, luaReference);
    
    int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
    if(__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    Sky.Privirex.Social_RecentChatView __gen_ret = (Sky.Privirex.Social_RecentChatView)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.Social_RecentChatView));
    LuaAPI.lua_settop(L, errFunc - 1);
    return __gen_ret;
}
        }
        /// <summary>
        /// One argument, one result, cast to Social_RecentChatCtrl.
        /// </summary>
        public Sky.Privirex.Social_RecentChatCtrl __Gen_Delegate_Imp363(object self)
        {
lock (luaEnv.luaEnvLock)
{
    var L = luaEnv.rawL;
    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
	var translator = luaEnv.translator;
    LuaAPI.lua_getref(L, luaReference);
	translator.PushAny(L, self);
    
    int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
    if(__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    Sky.Privirex.Social_RecentChatCtrl __gen_ret = (Sky.Privirex.Social_RecentChatCtrl)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.Social_RecentChatCtrl));
    LuaAPI.lua_settop(L, errFunc - 1);
    return __gen_ret;
}
        }
        /// <summary>
        /// Zero arguments, one result, cast to WeeklySignedView.
        /// </summary>
        public Sky.Privirex.WeeklySignedView __Gen_Delegate_Imp364()
        {
lock (luaEnv.luaEnvLock)
{
    var L = luaEnv.rawL;
    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
	var translator = luaEnv.translator;
    LuaAPI.lua_getref(L, luaReference);
    
    int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
    if(__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    Sky.Privirex.WeeklySignedView __gen_ret = (Sky.Privirex.WeeklySignedView)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.WeeklySignedView));
    LuaAPI.lua_settop(L, errFunc - 1);
    return __gen_ret;
}
        }
        /// <summary>
        /// Five arguments, counting self. _day is an int and goes through xlua_pushinteger, while
        /// _awards, _iconid and _showDes are objects and go through PushAny.
        /// </summary>
        public void __Gen_Delegate_Imp365(object self, int _day, object _awards, object _iconid, object _showDes)
        {
lock (luaEnv.luaEnvLock)
{
    var L = luaEnv.rawL;
    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
	var translator = luaEnv.translator;
    LuaAPI.lua_getref(L, luaReference);
	translator.PushAny(L, self);
	LuaAPI.xlua_pushinteger(L, _day);
	translator.PushAny(L, _awards);
	translator.PushAny(L, _iconid);
	translator.PushAny(L, _showDes);
    
    // The count 5 covers self, _day, _awards, _iconid and _showDes, and 0 results means nothing is
    // read back before the stack is reset.
    int __gen_error = LuaAPI.lua_pcall(L, 5, 0, errFunc);
    if(__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    LuaAPI.lua_settop(L, errFunc - 1);
    
}
        }
        /// <summary>
        /// The result must convert to a dictionary from int keys to ReceiveFun values. The cast
        /// needs that exact constructed generic type or a subclass of it, so a dictionary with
        /// other type arguments throws.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, Sky.Privirex.NetWorkManager.ReceiveFun> __Gen_Delegate_Imp366(object self)
        {
lock (luaEnv.luaEnvLock)
{
    var L = luaEnv.rawL;
    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
	var translator = luaEnv.translator;
    LuaAPI.lua_getref(L, luaReference);
	translator.PushAny(L, self);
    
    int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
    if(__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    System.Collections.Generic.Dictionary<int, Sky.Privirex.NetWorkManager.ReceiveFun> __gen_ret = (System.Collections.Generic.Dictionary<int, Sky.Privirex.NetWorkManager.ReceiveFun>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<int, Sky.Privirex.NetWorkManager.ReceiveFun>));
    LuaAPI.lua_settop(L, errFunc - 1);
    return __gen_ret;
}
        }
        /// <summary>
        /// Zero arguments, with the result cast to UIAtlas. Here the translator is fetched only for
        /// that result conversion.
        /// </summary>
        public UIAtlas __Gen_Delegate_Imp367()
        {
lock (luaEnv.luaEnvLock)
{
    var L = luaEnv.rawL;
    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
	var translator = luaEnv.translator;
    LuaAPI.lua_getref(L, luaReference);
    
    int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
    if(__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    UIAtlas __gen_ret = (UIAtlas)translator.GetObject(L, errFunc + 1, typeof(UIAtlas));
    LuaAPI.lua_settop(L, errFunc - 1);
    return __gen_ret;
}
        }
        /// <summary>
        /// SKIN_id is the sole argument and is pushed as a Lua integer, followed by one result cast
        /// to UIAtlas.
        /// </summary>
        public UIAtlas __Gen_Delegate_Imp368(int SKIN_id)
        {
lock (luaEnv.luaEnvLock)
{
    var L = luaEnv.rawL;
    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
	var translator = luaEnv.translator;
    LuaAPI.lua_getref(L, luaReference);
	LuaAPI.xlua_pushinteger(L, SKIN_id);
    
    int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
    if(__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    UIAtlas __gen_ret = (UIAtlas)translator.GetObject(L, errFunc + 1, typeof(UIAtlas));
    LuaAPI.lua_settop(L, errFunc - 1);
    return __gen_ret;
}
        }
        /// <summary>
        /// now goes through the translator's Push with DateTime as its static type. The result is
        /// read as a 64-bit integer directly from the stack instead of through the translator.
        /// </summary>
        public long __Gen_Delegate_Imp369(System.DateTime now)
        {
lock (luaEnv.luaEnvLock)
{
    var L = luaEnv.rawL;
    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
	var translator = luaEnv.translator;
    LuaAPI.lua_getref(L, luaReference);
	translator.Push(L, now);
    
    int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
    if(__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    // lua_toint64 reads the result slot at errFunc + 1 as a long, before lua_settop pops it.
    long __gen_ret = LuaAPI.lua_toint64(L, errFunc + 1);
    LuaAPI.lua_settop(L, errFunc - 1);
    return __gen_ret;
}
        }
        /// <summary>
        /// Neither the arguments nor the result need the translator, so this method never fetches
        /// it. Nothing is pushed, and the long result is read straight from the stack.
        /// </summary>
        public long __Gen_Delegate_Imp370()
        {
lock (luaEnv.luaEnvLock)
{
    var L = luaEnv.rawL;
    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
    LuaAPI.lua_getref(L, luaReference);
    
    int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
    if(__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    long __gen_ret = LuaAPI.lua_toint64(L, errFunc + 1);
    LuaAPI.lua_settop(L, errFunc - 1);
    return __gen_ret;
}
        }
        /// <summary>
        /// jsonName is typed object and goes through PushAny. The result must convert to
        /// Dictionary&lt;string, object&gt;, or the cast throws.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, object> __Gen_Delegate_Imp371(object jsonName)
        {
lock (luaEnv.luaEnvLock)
{
    var L = luaEnv.rawL;
    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
	var translator = luaEnv.translator;
    LuaAPI.lua_getref(L, luaReference);
	translator.PushAny(L, jsonName);
    
    int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
    if(__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    System.Collections.Generic.Dictionary<string, object> __gen_ret = (System.Collections.Generic.Dictionary<string, object>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<string, object>));
    LuaAPI.lua_settop(L, errFunc - 1);
    return __gen_ret;
}
        }
        /// <summary>
        /// Returns the converted result as plain object, so no cast is applied and any converted
        /// value is passed through.
        /// </summary>
        public object __Gen_Delegate_Imp372(object jsonContent)
        {
lock (luaEnv.luaEnvLock)
{
    var L = luaEnv.rawL;
    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
	var translator = luaEnv.translator;
    LuaAPI.lua_getref(L, luaReference);
	translator.PushAny(L, jsonContent);
    
    int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
    if(__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    object __gen_ret = translator.GetObject(L, errFunc + 1, typeof(object));
    LuaAPI.lua_settop(L, errFunc - 1);
    return __gen_ret;
}
        }
        /// <summary>
        /// Zero arguments. The DateTime result is read with translator.Get into an out variable
        /// rather than through GetObject and a cast.
        /// </summary>
        public System.DateTime __Gen_Delegate_Imp373()
        {
lock (luaEnv.luaEnvLock)
{
    var L = luaEnv.rawL;
    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
	var translator = luaEnv.translator;
    LuaAPI.lua_getref(L, luaReference);
    
    int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
    if(__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    System.DateTime __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
    LuaAPI.lua_settop(L, errFunc - 1);
    return __gen_ret;
}
        }
        /// <summary>
        /// unixTime is pushed as a Lua number with its double value unchanged, and the DateTime
        /// result is read back through translator.Get.
        /// </summary>
        public System.DateTime __Gen_Delegate_Imp374(double unixTime)
        {
lock (luaEnv.luaEnvLock)
{
    var L = luaEnv.rawL;
    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
	var translator = luaEnv.translator;
    LuaAPI.lua_getref(L, luaReference);
	LuaAPI.lua_pushnumber(L, unixTime);
    
    int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
    if(__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    System.DateTime __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
    LuaAPI.lua_settop(L, errFunc - 1);
    return __gen_ret;
}
        }
        /// <summary>
        /// Returns whatever truth value Lua returns. lua_toboolean gives false only for nil and
        /// false, so any other value, including the number 0, yields true.
        /// </summary>
        public bool __Gen_Delegate_Imp375(solratra.Type.CoinType type, long price)
        {
lock (luaEnv.luaEnvLock)
{
    var L = luaEnv.rawL;
    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
	var translator = luaEnv.translator;
    LuaAPI.lua_getref(L, luaReference);
	// type is pushed through the Push overload chosen for its enum type.
	translator.Push(L, type);
	// price goes through lua_pushint64, so the whole 64-bit value reaches Lua.
	LuaAPI.lua_pushint64(L, price);
    
    int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
    if(__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
    LuaAPI.lua_settop(L, errFunc - 1);
    return __gen_ret;
}
        }
        /// <summary>
        /// All three floats are widened to double by lua_pushnumber, and the result is narrowed
        /// back to float. A Lua number beyond float range becomes infinity, precision beyond float
        /// is lost, and a non-number result reads as 0.
        /// </summary>
        public float __Gen_Delegate_Imp376(float cell16, float cell4, float aspect)
        {
lock (luaEnv.luaEnvLock)
{
    var L = luaEnv.rawL;
    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
    // All the arguments and the result are primitive numbers, so this method uses only LuaAPI
    // calls and never fetches the translator.
    LuaAPI.lua_getref(L, luaReference);
	LuaAPI.lua_pushnumber(L, cell16);
	LuaAPI.lua_pushnumber(L, cell4);
	LuaAPI.lua_pushnumber(L, aspect);
    
    int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
    if(__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    float __gen_ret = (float)LuaAPI.lua_tonumber(L, errFunc + 1);
    LuaAPI.lua_settop(L, errFunc - 1);
    return __gen_ret;
}
        }
        /// <summary>
        /// Zero arguments, one result, cast to NetworkConfig.
        /// </summary>
        public Sky.Privirex.NetworkConfig __Gen_Delegate_Imp377()
        {
lock (luaEnv.luaEnvLock)
{
    var L = luaEnv.rawL;
    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
	var translator = luaEnv.translator;
    LuaAPI.lua_getref(L, luaReference);
    
    int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
    if(__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    Sky.Privirex.NetworkConfig __gen_ret = (Sky.Privirex.NetworkConfig)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.NetworkConfig));
    LuaAPI.lua_settop(L, errFunc - 1);
    return __gen_ret;
}
        }
        /// <summary>
        /// url is typed object and goes through PushAny. The result is cast to Texture2D and throws
        /// if the converted value is of another type.
        /// </summary>
        public UnityEngine.Texture2D __Gen_Delegate_Imp378(object url)
        {
lock (luaEnv.luaEnvLock)
{
    var L = luaEnv.rawL;
    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
	var translator = luaEnv.translator;
    LuaAPI.lua_getref(L, luaReference);
	translator.PushAny(L, url);
    
    int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
    if(__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    UnityEngine.Texture2D __gen_ret = (UnityEngine.Texture2D)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Texture2D));
    LuaAPI.lua_settop(L, errFunc - 1);
    return __gen_ret;
}
        }
        /// <summary>
        /// One argument, one result, cast to Guide.
        /// </summary>
        public Sky.Privirex.Guide __Gen_Delegate_Imp379(object self)
        {
lock (luaEnv.luaEnvLock)
{
    var L = luaEnv.rawL;
    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
	var translator = luaEnv.translator;
    LuaAPI.lua_getref(L, luaReference);
	translator.PushAny(L, self);
    
    int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
    if(__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    Sky.Privirex.Guide __gen_ret = (Sky.Privirex.Guide)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.Guide));
    LuaAPI.lua_settop(L, errFunc - 1);
    return __gen_ret;
}
        }
        /// <summary>
        /// The argument count of 3 covers self, t and index. t is widened to double by
        /// lua_pushnumber, and index goes through xlua_pushinteger.
        /// </summary>
        public System.Collections.IEnumerator __Gen_Delegate_Imp380(object self, float t, int index)
        {
lock (luaEnv.luaEnvLock)
{
    var L = luaEnv.rawL;
    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
	var translator = luaEnv.translator;
    LuaAPI.lua_getref(L, luaReference);
	translator.PushAny(L, self);
	LuaAPI.lua_pushnumber(L, t);
	LuaAPI.xlua_pushinteger(L, index);
    
    // One result is requested and read as an IEnumerator from errFunc + 1.
    int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
    if(__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
    LuaAPI.lua_settop(L, errFunc - 1);
    return __gen_ret;
}
        }
        /// <summary>
        /// Two arguments, self and t, with the single result cast to IEnumerator.
        /// </summary>
        public System.Collections.IEnumerator __Gen_Delegate_Imp381(object self, float t)
        {
lock (luaEnv.luaEnvLock)
{
    var L = luaEnv.rawL;
    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
	var translator = luaEnv.translator;
    LuaAPI.lua_getref(L, luaReference);
	translator.PushAny(L, self);
	LuaAPI.lua_pushnumber(L, t);
    
    int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
    if(__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
    LuaAPI.lua_settop(L, errFunc - 1);
    return __gen_ret;
}
        }
        /// <summary>
        /// forceJumpToLevel is pushed as a Lua boolean. The call asks for no results, so nothing is
        /// read before the stack is restored.
        /// </summary>
        public void __Gen_Delegate_Imp382(bool forceJumpToLevel)
        {
lock (luaEnv.luaEnvLock)
{
    var L = luaEnv.rawL;
    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
    LuaAPI.lua_getref(L, luaReference);
	LuaAPI.lua_pushboolean(L, forceJumpToLevel);
    
    int __gen_error = LuaAPI.lua_pcall(L, 1, 0, errFunc);
    if(__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    // Resets the stack to errFunc - 1, removing the handler as in every other method, so repeated
    // calls leave the stack height unchanged.
    LuaAPI.lua_settop(L, errFunc - 1);
    
}
        }
    }
}
