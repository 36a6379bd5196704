/*
 * Each method here calls one Lua function, held by `luaReference`, through a fixed C# signature
 * and hands back its result as a C# value. Every method follows the same order of steps. It takes
 * `luaEnv.luaEnvLock` and pushes the error handler. It pushes the referenced function, then its
 * arguments in declared order. It runs `lua_pcall` with the handler and turns a Lua error into a
 * C# exception. Otherwise it reads the first result at `errFunc + 1` and cuts the stack back to
 * `errFunc - 1`. All of them share the single Lua state `luaEnv.rawL` and its `translator`, so the
 * lock and the final `settop` keep one call from leaving values behind for the next.
 */
using System;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the Lua function with `self` and two integers and turns its single result into a
        /// `bool`.
        /// </summary>
        public bool __Gen_Delegate_Imp108(object self, int propId, int holeId)
        {
// The Lua state is not reentrant across threads, so the whole push–call–pop sequence runs under
// the environment lock; another thread touching `rawL` between the pushes and `lua_pcall` would
// corrupt the argument list.
lock (luaEnv.luaEnvLock)
{
            var L = luaEnv.rawL;
            // `load_error_func` pushes the message handler and returns its absolute stack index.
            // Everything pushed after it sits above that index, which is why the result is read at
            // `errFunc + 1` and the stack is reset to `errFunc - 1`.
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            // Pushes the target function. It sits directly above the handler, at `errFunc + 1`,
            // and `lua_pcall` replaces it and the arguments with the results, so the first result
            // lands in that same slot.
            LuaAPI.lua_getref(L, luaReference);
            translator_.PushAny(L, self);
            LuaAPI.xlua_pushinteger(L, propId);
            LuaAPI.xlua_pushinteger(L, holeId);
            
            // Three arguments and one expected result. For example, if the handler is at index 5,
            // the function is at 6, and after the call the single result is at 6, which is
            // `errFunc + 1`.
            int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
            // A non-zero status means the Lua function raised an error. The height the stack had
            // before the handler was pushed is passed along, so the error path can use it to
            // restore the stack.
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // Lua truthiness applies: only `nil` and `false` give `false`, so a returned 0 or
            // empty string still reads as `true`.
            bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
            // Drops the result and the error handler together, leaving the stack exactly as it was
            // before the call; skipping this would make the stack grow by two slots per call.
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
} }
        /// <summary>
        /// Returns whatever object Lua produced, cast to the protocol type; a cast failure surfaces
        /// as an `InvalidCastException` after the Lua call has already completed.
        /// </summary>
        public com.melretra.yangyang.protobuf.NotifyProtocol __Gen_Delegate_Imp109(object self, object name)
        {
lock (luaEnv.luaEnvLock)
{
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator_.PushAny(L, self);
            translator_.PushAny(L, name);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // `GetObject` converts the Lua value at the result slot to the requested type before
            // the explicit cast.
            com.melretra.yangyang.protobuf.NotifyProtocol __gen_ret = (com.melretra.yangyang.protobuf.NotifyProtocol)translator_.GetObject(L, errFunc + 1, typeof(com.melretra.yangyang.protobuf.NotifyProtocol));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
} }
        /// <summary>
        /// Pushes `self` and `recFun`, then spreads the integer array as separate Lua arguments
        /// rather than as one table, and expects no result.
        /// </summary>
        public void __Gen_Delegate_Imp110(object self, object recFun, int[] values)
        {
lock (luaEnv.luaEnvLock)
{
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator_.PushAny(L, self);
            translator_.PushAny(L, recFun);
            // Each element becomes its own argument, so the Lua function receives them as varargs
            // after the first two.
            for (int __gen_i = 0; __gen_i < values.Length; __gen_i++) {
                LuaAPI.xlua_pushinteger(L, values[__gen_i]);
            }
            
            
            // The argument count grows with the array: for three values the call passes 2 + 3 = 5
            // arguments; an empty array passes only `self` and `recFun`.
            int __gen_error = LuaAPI.lua_pcall(L, 2 + values.Length, 0, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
} }
        /// <summary>
        /// Same spread-argument pattern as the integer version, with each `Vector2` element pushed
        /// through the translator's dedicated `Vector2` path.
        /// </summary>
        public void __Gen_Delegate_Imp111(object self, object recFun, UnityEngine.Vector2[] values)
        {
lock (luaEnv.luaEnvLock)
{
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator_.PushAny(L, self);
            translator_.PushAny(L, recFun);
            for (int __gen_i = 0; __gen_i < values.Length; __gen_i++) {
                // Uses the `Vector2`-specific push rather than `PushAny`, so each element goes to
                // Lua through that struct path and not as a boxed object.
                translator_.PushUnityEngineVector2(L, values[__gen_i]);
            }
            
            
            int __gen_error = LuaAPI.lua_pcall(L, 2 + values.Length, 0, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
} }
        /// <summary>
        /// Differs from the previous method only in the extra integer `holeNum` pushed between
        /// `self` and `recFun`, which shifts the fixed argument count to three.
        /// </summary>
        public void __Gen_Delegate_Imp112(object self, int holeNum, object recFun, UnityEngine.Vector2[] values)
        {
lock (luaEnv.luaEnvLock)
{
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator_.PushAny(L, self);
            LuaAPI.xlua_pushinteger(L, holeNum);
            translator_.PushAny(L, recFun);
            for (int __gen_i = 0; __gen_i < values.Length; __gen_i++) {
                translator_.PushUnityEngineVector2(L, values[__gen_i]);
            }
            
            
            // Fixed part is `self`, `holeNum` and `recFun`, so two vectors give 3 + 2 = 5
            // arguments.
            int __gen_error = LuaAPI.lua_pcall(L, 3 + values.Length, 0, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
} }
        /// <summary>
        /// Asks Lua for a dictionary keyed by `long` and converts the single result through the
        /// translator.
        /// </summary>
        public System.Collections.Generic.Dictionary<long, Sky.Privirex.PropInv> __Gen_Delegate_Imp113(object self)
        {
lock (luaEnv.luaEnvLock)
{
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator_.PushAny(L, self);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // If Lua returns nil, `GetObject` yields whatever the translator produces for nil, and
            // the cast passes that through.
            System.Collections.Generic.Dictionary<long, Sky.Privirex.PropInv> __gen_ret = (System.Collections.Generic.Dictionary<long, Sky.Privirex.PropInv>)translator_.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<long, Sky.Privirex.PropInv>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
} }
        /// <summary>
        /// Passes `pi` to Lua by value and then overwrites the caller's variable with the
        /// function's result, emulating a `ref` parameter through the return slot.
        /// </summary>
        public void __Gen_Delegate_Imp114(object self, ref Sky.Privirex.PropInv pi, object prop)
        {
lock (luaEnv.luaEnvLock)
{
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator_.PushAny(L, self);
            // `Push` is used here instead of `PushAny`, selecting the translator's typed push for
            // the `PropInv` value.
            translator_.Push(L, pi);
            translator_.PushAny(L, prop);
            
            int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // Assigning back to `pi` is how the `ref` semantics are kept: any change Lua wants to
            // make must come back as the return value, since the pushed copy is not linked to the
            // caller's variable.
            pi = (Sky.Privirex.PropInv)translator_.GetObject(L, errFunc + 1, typeof(Sky.Privirex.PropInv));
            LuaAPI.lua_settop(L, errFunc - 1);
} }
        /// <summary>
        /// Calls Lua with `self` and a 64-bit id and returns the truthiness of its result.
        /// </summary>
        public bool __Gen_Delegate_Imp115(object self, long propId)
        {
lock (luaEnv.luaEnvLock)
{
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator_.PushAny(L, self);
            // `lua_pushint64` is used because `propId` is `long`; the integer push used elsewhere
            // takes `int` arguments.
            LuaAPI.lua_pushint64(L, propId);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
} }
        /// <summary>
        /// Takes no arguments and returns a manager object built or looked up on the Lua side.
        /// </summary>
        public Sky.Privirex.NoticeMgr __Gen_Delegate_Imp116()
        {
lock (luaEnv.luaEnvLock)
{
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            
            // With zero arguments the function alone is consumed by the call, and its single
            // result takes its slot at `errFunc + 1`.
            int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            Sky.Privirex.NoticeMgr __gen_ret = (Sky.Privirex.NoticeMgr)translator_.GetObject(L, errFunc + 1, typeof(Sky.Privirex.NoticeMgr));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
} }
        /// <summary>
        /// Returns an `IEnumerator` produced by Lua, which callers can drive as a coroutine.
        /// </summary>
        public System.Collections.IEnumerator __Gen_Delegate_Imp117(object self, object _url, object _wForm)
        {
lock (luaEnv.luaEnvLock)
{
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator_.PushAny(L, self);
            translator_.PushAny(L, _url);
            translator_.PushAny(L, _wForm);
            
            int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The Lua result must convert to `IEnumerator`; anything else fails at the cast once
            // the Lua call has already completed.
            System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator_.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
} }
        /// <summary>
        /// Forwards `self` and four objects to Lua in the declared order and discards any return
        /// values.
        /// </summary>
        public void __Gen_Delegate_Imp118(object self, object _serverId, object _channel, object _appVersion, object _imsi)
        {
lock (luaEnv.luaEnvLock)
{
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator_.PushAny(L, self);
            translator_.PushAny(L, _serverId);
            translator_.PushAny(L, _channel);
            translator_.PushAny(L, _appVersion);
            translator_.PushAny(L, _imsi);
            
            // Zero expected results means `lua_pcall` discards whatever the Lua function returns,
            // so only the handler remains to be popped.
            int __gen_error = LuaAPI.lua_pcall(L, 5, 0, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
} }
        /// <summary>
        /// Calls Lua with `self` and converts the result to an announcement object.
        /// </summary>
        public Sky.Privirex.AnnouncementInfo __Gen_Delegate_Imp119(object self)
        {
lock (luaEnv.luaEnvLock)
{
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator_.PushAny(L, self);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            Sky.Privirex.AnnouncementInfo __gen_ret = (Sky.Privirex.AnnouncementInfo)translator_.GetObject(L, errFunc + 1, typeof(Sky.Privirex.AnnouncementInfo));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
} }
        /// <summary>
        /// Parameterless call that returns a view object from Lua.
        /// </summary>
        public Sky.Privirex.NoticeView __Gen_Delegate_Imp120()
        {
lock (luaEnv.luaEnvLock)
{
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            
            int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            Sky.Privirex.NoticeView __gen_ret = (Sky.Privirex.NoticeView)translator_.GetObject(L, errFunc + 1, typeof(Sky.Privirex.NoticeView));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
} }
        /// <summary>
        /// Parameterless call that returns a page object; the overload below differs only by taking
        /// a touch position.
        /// </summary>
        public Sky.Privirex.PropInfoPage __Gen_Delegate_Imp121()
        {
lock (luaEnv.luaEnvLock)
{
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            
            int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            Sky.Privirex.PropInfoPage __gen_ret = (Sky.Privirex.PropInfoPage)translator_.GetObject(L, errFunc + 1, typeof(Sky.Privirex.PropInfoPage));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
} }
        /// <summary>
        /// Pushes a single `Vector3` as the only argument; there is no `self` here.
        /// </summary>
        public Sky.Privirex.PropInfoPage __Gen_Delegate_Imp122(UnityEngine.Vector3 touchPos)
        {
lock (luaEnv.luaEnvLock)
{
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            // The struct goes through the `Vector3`-specific push, matching the `Get` overload
            // used for `Vector3` results further down.
            translator_.PushUnityEngineVector3(L, touchPos);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            Sky.Privirex.PropInfoPage __gen_ret = (Sky.Privirex.PropInfoPage)translator_.GetObject(L, errFunc + 1, typeof(Sky.Privirex.PropInfoPage));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
} }
        /// <summary>
        /// Five scalar arguments follow `self`; the last is a `long` and is pushed with the 64-bit
        /// call.
        /// </summary>
        public bool __Gen_Delegate_Imp123(object self, int lineId, int objectId, int posX, int propType, long userId)
        {
lock (luaEnv.luaEnvLock)
{
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator_.PushAny(L, self);
            LuaAPI.xlua_pushinteger(L, lineId);
            LuaAPI.xlua_pushinteger(L, objectId);
            LuaAPI.xlua_pushinteger(L, posX);
            LuaAPI.xlua_pushinteger(L, propType);
            // Order matters: Lua receives the arguments positionally, so swapping pushes would
            // silently swap parameters.
            LuaAPI.lua_pushint64(L, userId);
            
            // One for `self` plus five scalars gives 6 arguments.
            int __gen_error = LuaAPI.lua_pcall(L, 6, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
} }
        /// <summary>
        /// Returns a `Vector3`; the struct is filled through an `out` overload instead of
        /// `GetObject` and a cast.
        /// </summary>
        public UnityEngine.Vector3 __Gen_Delegate_Imp124(long userid, int lineId, int PosX, object temp_parentObj)
        {
lock (luaEnv.luaEnvLock)
{
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            LuaAPI.lua_pushint64(L, userid);
            LuaAPI.xlua_pushinteger(L, lineId);
            LuaAPI.xlua_pushinteger(L, PosX);
            translator_.PushAny(L, temp_parentObj);
            
            int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // `Get(..., out ...)` reads the result slot directly into the struct.
            UnityEngine.Vector3 __gen_ret;translator_.Get(L, errFunc + 1, out __gen_ret);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
} }
        /// <summary>
        /// Mixes integer, 64-bit, boolean and object pushes; `isSuccess` becomes a Lua boolean, not
        /// a number.
        /// </summary>
        public void __Gen_Delegate_Imp125(object self, int sheepId, long userId, bool isSuccess, object addScore, int slotId)
        {
lock (luaEnv.luaEnvLock)
{
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator_.PushAny(L, self);
            LuaAPI.xlua_pushinteger(L, sheepId);
            LuaAPI.lua_pushint64(L, userId);
            LuaAPI.lua_pushboolean(L, isSuccess);
            translator_.PushAny(L, addScore);
            LuaAPI.xlua_pushinteger(L, slotId);
            
            // One for `self` plus five values makes 6 arguments, with no result kept.
            int __gen_error = LuaAPI.lua_pcall(L, 6, 0, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
} }
        /// <summary>
        /// Pushes `self` and a `Vector3` and ignores any result.
        /// </summary>
        public void __Gen_Delegate_Imp126(object self, UnityEngine.Vector3 Tpos)
        {
lock (luaEnv.luaEnvLock)
{
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator_.PushAny(L, self);
            translator_.PushUnityEngineVector3(L, Tpos);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
} }
        /// <summary>
        /// Same arguments as the previous method but keeps one result and converts it to
        /// `IEnumerator`.
        /// </summary>
        public System.Collections.IEnumerator __Gen_Delegate_Imp127(object self, UnityEngine.Vector3 Tpos)
        {
lock (luaEnv.luaEnvLock)
{
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator_.PushAny(L, self);
            translator_.PushUnityEngineVector3(L, Tpos);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator_.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
} }
        /// <summary>
        /// Maps `self` and an integer to a `Vector3` computed in Lua.
        /// </summary>
        public UnityEngine.Vector3 __Gen_Delegate_Imp128(object self, int direction)
        {
lock (luaEnv.luaEnvLock)
{
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator_.PushAny(L, self);
            LuaAPI.xlua_pushinteger(L, direction);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The `out` read fills the struct that the method returns.
            UnityEngine.Vector3 __gen_ret;translator_.Get(L, errFunc + 1, out __gen_ret);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
} }
        /// <summary>
        /// Parameterless call returning the prop manager object from Lua.
        /// </summary>
        public Sky.Privirex.PropObjectManager __Gen_Delegate_Imp129()
        {
lock (luaEnv.luaEnvLock)
{
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            
            int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            Sky.Privirex.PropObjectManager __gen_ret = (Sky.Privirex.PropObjectManager)translator_.GetObject(L, errFunc + 1, typeof(Sky.Privirex.PropObjectManager));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
} }
        /// <summary>
        /// Returns a dictionary from a prop-type enum to a nested delegate type; the translator
        /// must produce exactly that closed generic type for the cast to hold.
        /// </summary>
        public System.Collections.Generic.Dictionary<yangyang.Type.PropType, Sky.Privirex.PropObjectManager.ReceiveUsePropBDCFun> __Gen_Delegate_Imp130(object self)
        {
lock (luaEnv.luaEnvLock)
{
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator_.PushAny(L, self);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The `typeof` passed to `GetObject` names the full generic type, so the conversion
            // targets the dictionary and not a general table.
            System.Collections.Generic.Dictionary<yangyang.Type.PropType, Sky.Privirex.PropObjectManager.ReceiveUsePropBDCFun> __gen_ret = (System.Collections.Generic.Dictionary<yangyang.Type.PropType, Sky.Privirex.PropObjectManager.ReceiveUsePropBDCFun>)translator_.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<yangyang.Type.PropType, Sky.Privirex.PropObjectManager.ReceiveUsePropBDCFun>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
} }
        /// <summary>
        /// Returns an `int`-keyed dictionary of prop objects converted from the Lua result.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, Sky.Privirex.PropObject> __Gen_Delegate_Imp131(object self)
        {
lock (luaEnv.luaEnvLock)
{
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator_.PushAny(L, self);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.Dictionary<int, Sky.Privirex.PropObject> __gen_ret = (System.Collections.Generic.Dictionary<int, Sky.Privirex.PropObject>)translator_.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<int, Sky.Privirex.PropObject>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
} }
        /// <summary>
        /// Passes `self`, an `int`, a `long` and an `int` in that order, with no result.
        /// </summary>
        public void __Gen_Delegate_Imp132(object self, int propId, long userId, int sheepid)
        {
lock (luaEnv.luaEnvLock)
{
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator_.PushAny(L, self);
            LuaAPI.xlua_pushinteger(L, propId);
            LuaAPI.lua_pushint64(L, userId);
            LuaAPI.xlua_pushinteger(L, sheepid);
            
            int __gen_error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
} }
        /// <summary>
        /// Looks up a prop object from Lua by integer id and returns it converted.
        /// </summary>
        public Sky.Privirex.PropObject __Gen_Delegate_Imp133(object self, int id)
        {
lock (luaEnv.luaEnvLock)
{
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator_.PushAny(L, self);
            LuaAPI.xlua_pushinteger(L, id);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            Sky.Privirex.PropObject __gen_ret = (Sky.Privirex.PropObject)translator_.GetObject(L, errFunc + 1, typeof(Sky.Privirex.PropObject));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
} }
        /// <summary>
        /// Passes an enum value and an arbitrary object after `self` and returns the truthiness of
        /// the Lua result.
        /// </summary>
        public bool __Gen_Delegate_Imp134(object self, yangyang.Type.PropType type, object fun)
        {
lock (luaEnv.luaEnvLock)
{
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator_.PushAny(L, self);
            // The enum goes through the typed `Push`, not `PushAny`.
            translator_.Push(L, type);
            translator_.PushAny(L, fun);
            
            int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
} }
        /// <summary>
        /// Parameterless call returning a replay object from Lua.
        /// </summary>
        public Sky.Privirex.replay __Gen_Delegate_Imp135()
        {
lock (luaEnv.luaEnvLock)
{
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            
            int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            Sky.Privirex.replay __gen_ret = (Sky.Privirex.replay)translator_.GetObject(L, errFunc + 1, typeof(Sky.Privirex.replay));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
} }
        /// <summary>
        /// Parameterless call returning a base object from Lua.
        /// </summary>
        public Sky.Privirex.sheepBase __Gen_Delegate_Imp136()
        {
lock (luaEnv.luaEnvLock)
{
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            
            int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            Sky.Privirex.sheepBase __gen_ret = (Sky.Privirex.sheepBase)translator_.GetObject(L, errFunc + 1, typeof(Sky.Privirex.sheepBase));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
} }
        /// <summary>
        /// Looks up an info object by integer type code.
        /// </summary>
        public Sky.Privirex.sheepInfo __Gen_Delegate_Imp137(object self, int sheepType)
        {
lock (luaEnv.luaEnvLock)
{
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator_.PushAny(L, self);
            LuaAPI.xlua_pushinteger(L, sheepType);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            Sky.Privirex.sheepInfo __gen_ret = (Sky.Privirex.sheepInfo)translator_.GetObject(L, errFunc + 1, typeof(Sky.Privirex.sheepInfo));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
} }
        /// <summary>
        /// Returns a single `float` derived from the passed object.
        /// </summary>
        public float __Gen_Delegate_Imp138(object listSheep)
        {
lock (luaEnv.luaEnvLock)
{
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator_.PushAny(L, listSheep);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // `lua_tonumber` yields a double that is narrowed to `float`; under standard Lua rules
            // a non-numeric result reads as 0.
            float __gen_ret = (float)LuaAPI.lua_tonumber(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
} }
        /// <summary>
        /// Pushes an object and an owner value and converts the result to `List&lt;int&gt;`.
        /// </summary>
        public System.Collections.Generic.List<int> __Gen_Delegate_Imp139(object listSheep, Sky.Privirex.sheepOwner owner)
        {
lock (luaEnv.luaEnvLock)
{
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator_.PushAny(L, listSheep);
            // `owner` is pushed with the typed `Push`, like the enum in the method above.
            translator_.Push(L, owner);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<int> __gen_ret = (System.Collections.Generic.List<int>)translator_.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<int>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
} }
        /// <summary>
        /// Takes an `int` id and an owner value, with no `self`, and returns the converted Lua
        /// result.
        /// </summary>
        public Sky.Privirex.sheep __Gen_Delegate_Imp140(int listSheepId, Sky.Privirex.sheepOwner owner)
        {
lock (luaEnv.luaEnvLock)
{
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            // Unlike the previous method, the first argument is an integer id rather than an
            // object, so it uses the integer push.
            LuaAPI.xlua_pushinteger(L, listSheepId);
            translator_.Push(L, owner);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            Sky.Privirex.sheep __gen_ret = (Sky.Privirex.sheep)translator_.GetObject(L, errFunc + 1, typeof(Sky.Privirex.sheep));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
} }
    }
}
