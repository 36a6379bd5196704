/*
 * Each method here gives a fixed C# signature to one Lua function and calls it through the shared
 * Lua state. Every method follows the same sequence under the environment lock: push the error
 * handler, push the function held by luaReference, push the arguments in parameter order, call
 * with lua_pcall, then read any result and cut the stack back. Object arguments go through the
 * translator's PushAny, while ints, longs, floats and bools use the matching direct push calls.
 * Results come back as translator objects, as Lua booleans, integers or strings, or as a Vector3.
 * Because every method restores the stack to its starting height, calls can follow one another on
 * the same state.
 */
using System;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the wrapped Lua function as f(self, text, Beme) and converts its single return
        /// value to WordsItemInfo through the translator.
        /// </summary>
        public Sky.Privirex.WordsItemInfo __Gen_Delegate_Imp418(object self, object text, bool Beme)
        {
            // The Lua state and its stack are shared by every bridge on this environment, so the
            // lock keeps a whole push-call-pop sequence from interleaving with another thread's.
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                // The error handler is pushed first and errFunc is its stack index, which later
                // anchors every other position. If the stack held 5 values, the handler sits at 6
                // and errFunc is 6.
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                // The callee must sit directly below its arguments on the stack, so it is pushed
                // after the handler and before any argument.
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, text);
                // Lua receives arguments by position, so the push order must match the parameter
                // order the Lua function expects.
                LuaDLL.Lua.lua_pushboolean(L, Beme);
                
                // The counts tell lua_pcall to take the top 3 values as arguments and keep exactly
                // 1 result. They must equal the number of values pushed above the function, or the
                // call would pick up the wrong slots.
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                // ThrowExceptionFromError is given errFunc - 1, the stack height before this
                // method pushed anything, so the stack can be reset while the Lua error becomes a
                // C# exception.
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                // lua_pcall pops the function and its arguments and leaves the result where the
                // function was, just above the handler. With errFunc 6, the result is read from
                // index 7.
                Sky.Privirex.WordsItemInfo __gen_ret = (Sky.Privirex.WordsItemInfo)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.WordsItemInfo));
                // Setting the top to errFunc - 1 removes both the handler and the result, so the
                // stack ends at the height it had on entry. With the example above, it drops back
                // to 5.
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            
        }
        
        /// <summary>
        /// Same path as the previous method, but the third argument is an object pushed through
        /// PushAny instead of a bool. The result is again converted to WordsItemInfo.
        /// </summary>
        public Sky.Privirex.WordsItemInfo __Gen_Delegate_Imp419(object self, object text, object chatBdc)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, text);
                translator.PushAny(L, chatBdc);
                
                // Three arguments were pushed above the function: self, text and chatBdc.
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.WordsItemInfo __gen_ret = (Sky.Privirex.WordsItemInfo)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.WordsItemInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            
        }
        
        /// <summary>
        /// Calls f(self, userId) and converts the result to WordsItemInfo.
        /// </summary>
        public Sky.Privirex.WordsItemInfo __Gen_Delegate_Imp420(object self, long userId)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                // The long id is pushed as a 64-bit integer with lua_pushint64, not with
                // xlua_pushinteger as the int arguments elsewhere are.
                LuaAPI.lua_pushint64(L, userId);
                
                // Only two arguments here, so the count is 2.
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.WordsItemInfo __gen_ret = (Sky.Privirex.WordsItemInfo)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.WordsItemInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            
        }
        
        /// <summary>
        /// Calls f(self, chatRecodes) and asks the translator to turn the returned Lua value into a
        /// long array.
        /// </summary>
        public long[] __Gen_Delegate_Imp421(object self, object chatRecodes)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, chatRecodes);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                // GetObject is given the target type, so the translator decides how the Lua value
                // at errFunc + 1 becomes a long array. The cast then fixes the static type.
                long[] __gen_ret = (long[])translator.GetObject(L, errFunc + 1, typeof(long[]));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            
        }
        
        /// <summary>
        /// Calls f(self) and converts the result into a List of WordsItemInfo.
        /// </summary>
        public System.Collections.Generic.List<Sky.Privirex.WordsItemInfo> __Gen_Delegate_Imp422(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                // With one argument pushed, the function sits at errFunc + 1 and self at errFunc +
                // 2 before the call.
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.List<Sky.Privirex.WordsItemInfo> __gen_ret = (System.Collections.Generic.List<Sky.Privirex.WordsItemInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<Sky.Privirex.WordsItemInfo>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            
        }
        
        /// <summary>
        /// Calls the wrapped function with no arguments and converts its result to ShareHandler.
        /// </summary>
        public Sky.Privirex.ShareHandler __Gen_Delegate_Imp423()
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                
                // Zero arguments: only the function sits above the handler, and its slot is where
                // the single result lands.
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.ShareHandler __gen_ret = (Sky.Privirex.ShareHandler)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.ShareHandler));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            
        }
        
        /// <summary>
        /// Same zero-argument shape as the previous method, with the result converted to
        /// inGame_prop.
        /// </summary>
        public Sky.Privirex.inGame_prop __Gen_Delegate_Imp424()
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.inGame_prop __gen_ret = (Sky.Privirex.inGame_prop)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.inGame_prop));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            
        }
        
        /// <summary>
        /// Calls f(isplayer) and returns the Lua result as a bool. No translator is fetched,
        /// because the argument and result are both primitive.
        /// </summary>
        public bool __Gen_Delegate_Imp425(bool isplayer)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                LuaDLL.Lua.lua_pushboolean(L, isplayer);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                // lua_toboolean follows Lua truth rules: nil and false give false, and any other
                // value, including 0, gives true.
                bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            
        }
        
        /// <summary>
        /// Calls f(isplayer, lineid) for its side effects only.
        /// </summary>
        public void __Gen_Delegate_Imp426(bool isplayer, int lineid)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                LuaDLL.Lua.lua_pushboolean(L, isplayer);
                LuaAPI.xlua_pushinteger(L, lineid);
                
                // A result count of 0 tells lua_pcall to discard whatever the Lua function
                // returns.
                int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Even with no result, the handler pushed at errFunc is still on the stack, so
                // this reset is still needed.
                LuaAPI.lua_settop(L, errFunc - 1);
                
            }
            
        }
        
        /// <summary>
        /// Calls f(playerid, lineid, sheepId) with a 64-bit id followed by two ints, and discards
        /// any result.
        /// </summary>
        public void __Gen_Delegate_Imp427(long playerid, int lineid, int sheepId)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.lua_pushint64(L, playerid);
                LuaAPI.xlua_pushinteger(L, lineid);
                LuaAPI.xlua_pushinteger(L, sheepId);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                
            }
            
        }
        
        /// <summary>
        /// Like the previous method except the first argument is a bool, not a 64-bit id.
        /// </summary>
        public void __Gen_Delegate_Imp428(bool isplayer, int lineid, int sheepId)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                LuaDLL.Lua.lua_pushboolean(L, isplayer);
                LuaAPI.xlua_pushinteger(L, lineid);
                LuaAPI.xlua_pushinteger(L, sheepId);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                
            }
            
        }
        
        /// <summary>
        /// Calls f(self) and converts the result to sheep.
        /// </summary>
        public Sky.Privirex.sheep __Gen_Delegate_Imp429(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.sheep __gen_ret = (Sky.Privirex.sheep)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.sheep));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            
        }
        
        /// <summary>
        /// Calls f(self, _sheep) and returns the result as a Vector3.
        /// </summary>
        public UnityEngine.Vector3 __Gen_Delegate_Imp430(object self, object _sheep)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, _sheep);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The Vector3 is filled through the translator's out-parameter Get overload rather
                // than the GetObject-and-cast path the reference results use.
                UnityEngine.Vector3 __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            
        }
        
        /// <summary>
        /// Calls f(self, Tsheep, curCard) and converts the result to sheep.
        /// </summary>
        public Sky.Privirex.sheep __Gen_Delegate_Imp431(object self, object Tsheep, object curCard)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, Tsheep);
                translator.PushAny(L, curCard);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.sheep __gen_ret = (Sky.Privirex.sheep)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.sheep));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            
        }
        
        /// <summary>
        /// Calls f(isplayer, lineid). The translator is needed only to convert the result to list,
        /// because both arguments are pushed directly.
        /// </summary>
        public Sky.Privirex.list __Gen_Delegate_Imp432(bool isplayer, int lineid)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaDLL.Lua.lua_pushboolean(L, isplayer);
                LuaAPI.xlua_pushinteger(L, lineid);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.list __gen_ret = (Sky.Privirex.list)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.list));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            
        }
        
        /// <summary>
        /// Calls f(self, sheepTyp, sheepNum) with self typed as SameSheepInfo, and discards any
        /// result.
        /// </summary>
        public void __Gen_Delegate_Imp433(Sky.Privirex.list.SameSheepInfo self, int sheepTyp, int sheepNum)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                // Because self is statically typed here, it goes through the translator's typed
                // Push overload instead of PushAny.
                translator.Push(L, self);
                LuaAPI.xlua_pushinteger(L, sheepTyp);
                LuaAPI.xlua_pushinteger(L, sheepNum);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                
            }
            
        }
        
        /// <summary>
        /// Calls f(id) and returns the result read as a string.
        /// </summary>
        public string __Gen_Delegate_Imp434(int id)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, id);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The string is read from errFunc + 1 before the stack is reset, since the reset
                // drops that slot.
                string __gen_ret = LuaAPI.lua_tostring(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            
        }
        
        /// <summary>
        /// No-argument call whose result is converted to matchRound.
        /// </summary>
        public Sky.Privirex.matchRound __Gen_Delegate_Imp435()
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.matchRound __gen_ret = (Sky.Privirex.matchRound)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.matchRound));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            
        }
        
        /// <summary>
        /// No-argument call whose result is converted to MainThreadCall.
        /// </summary>
        public Sky.Privirex.MainThreadCall __Gen_Delegate_Imp436()
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.MainThreadCall __gen_ret = (Sky.Privirex.MainThreadCall)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.MainThreadCall));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            
        }
        
        /// <summary>
        /// Calls f(self) and converts the result to a state machine over GameMode.
        /// </summary>
        public MonsterLove.StateMachine.StateMachine<Sky.Privirex.GameMode> __Gen_Delegate_Imp437(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                MonsterLove.StateMachine.StateMachine<Sky.Privirex.GameMode> __gen_ret = (MonsterLove.StateMachine.StateMachine<Sky.Privirex.GameMode>)translator.GetObject(L, errFunc + 1, typeof(MonsterLove.StateMachine.StateMachine<Sky.Privirex.GameMode>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            
        }
        
        /// <summary>
        /// Same as the previous method, but the state machine's type argument is GameStates.
        /// </summary>
        public MonsterLove.StateMachine.StateMachine<Sky.Privirex.GameStates> __Gen_Delegate_Imp438(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                MonsterLove.StateMachine.StateMachine<Sky.Privirex.GameStates> __gen_ret = (MonsterLove.StateMachine.StateMachine<Sky.Privirex.GameStates>)translator.GetObject(L, errFunc + 1, typeof(MonsterLove.StateMachine.StateMachine<Sky.Privirex.GameStates>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            
        }
        
        /// <summary>
        /// No-argument call whose result is converted to gameManager.
        /// </summary>
        public Sky.Privirex.gameManager __Gen_Delegate_Imp439()
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.gameManager __gen_ret = (Sky.Privirex.gameManager)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.gameManager));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            
        }
        
        /// <summary>
        /// Calls f(self, sheepId, userId) and converts the result to sheepCard.
        /// </summary>
        public Sky.Privirex.sheepCard __Gen_Delegate_Imp440(object self, int sheepId, long userId)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                // Each argument uses the push for its C# type: the int through xlua_pushinteger
                // and the long through lua_pushint64.
                LuaAPI.xlua_pushinteger(L, sheepId);
                LuaAPI.lua_pushint64(L, userId);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.sheepCard __gen_ret = (Sky.Privirex.sheepCard)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.sheepCard));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            
        }
        
        /// <summary>
        /// Calls f(self, sheepcard, userId, saveIndex) and returns the Lua result as a bool.
        /// </summary>
        public bool __Gen_Delegate_Imp441(object self, object sheepcard, long userId, int saveIndex)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, sheepcard);
                LuaAPI.lua_pushint64(L, userId);
                LuaAPI.xlua_pushinteger(L, saveIndex);
                
                // Four values were pushed above the function, so the argument count is 4.
                int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Lua truth rules apply: only nil and false give false.
                bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            
        }
        
        /// <summary>
        /// Like the previous method without userId, so it makes a three-argument call that returns
        /// a bool.
        /// </summary>
        public bool __Gen_Delegate_Imp442(object self, object sheepcard, int saveIndex)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, sheepcard);
                LuaAPI.xlua_pushinteger(L, saveIndex);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            
        }
        
        /// <summary>
        /// Calls f(self, roomId, tableId) and discards any result.
        /// </summary>
        public void __Gen_Delegate_Imp443(object self, int roomId, System.Nullable<long> tableId)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, roomId);
                // tableId goes through the translator's Push for Nullable<long>, not the
                // lua_pushint64 call used for plain longs.
                translator.Push(L, tableId);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                
            }
            
        }
        
        /// <summary>
        /// Calls f(self) and converts the result to GameFrameBDC.
        /// </summary>
        public com.melretra.yangyang.protobuf.GameFrameBDC __Gen_Delegate_Imp444(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                com.melretra.yangyang.protobuf.GameFrameBDC __gen_ret = (com.melretra.yangyang.protobuf.GameFrameBDC)translator.GetObject(L, errFunc + 1, typeof(com.melretra.yangyang.protobuf.GameFrameBDC));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            
        }
        
        /// <summary>
        /// Calls the wrapped function with eight arguments in parameter order and discards any
        /// result.
        /// </summary>
        public void __Gen_Delegate_Imp445(object self, int teamID, UnityEngine.Vector3 worldPosition, object score, object list, int direct, bool isCombo, bool isAdd)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, teamID);
                // The Vector3 uses the translator's dedicated Vector3 push, not PushAny.
                translator.PushUnityEngineVector3(L, worldPosition);
                translator.PushAny(L, score);
                translator.PushAny(L, list);
                LuaAPI.xlua_pushinteger(L, direct);
                LuaDLL.Lua.lua_pushboolean(L, isCombo);
                LuaDLL.Lua.lua_pushboolean(L, isAdd);
                
                // The count of 8 must match the eight pushes above: self, teamID, worldPosition,
                // score, list, direct, isCombo and isAdd.
                int __gen_error = LuaAPI.lua_pcall(L, 8, 0, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                
            }
            
        }
        
        /// <summary>
        /// Calls the wrapped function with self, isScore and then each element of sheepid as
        /// separate trailing arguments. The array must not be null, since its Length is read.
        /// </summary>
        public void __Gen_Delegate_Imp446(object self, bool isScore, int[] sheepid)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaDLL.Lua.lua_pushboolean(L, isScore);
                // The array is spread rather than passed as one value: each int becomes its own
                // Lua argument, in array order.
                for (int __gen_i = 0; __gen_i < sheepid.Length; __gen_i++)
                {
                    LuaAPI.xlua_pushinteger(L, sheepid[__gen_i]);
                }
                
                // The argument count grows with the array. Three ids give 2 + 3 = 5 arguments, and
                // an empty array gives just self and isScore.
                int __gen_error = LuaAPI.lua_pcall(L, 2 + sheepid.Length, 0, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                
            }
            
        }
        
        /// <summary>
        /// Calls f(self, userid) and returns the result read as an int.
        /// </summary>
        public int __Gen_Delegate_Imp447(object self, long userid)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.lua_pushint64(L, userid);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                // xlua_tointeger reads the slot just above the handler as an int.
                int __gen_ret = LuaAPI.xlua_tointeger(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            
        }
        
        /// <summary>
        /// Calls f(self, userid) and converts the result to sheepCardCtrl.
        /// </summary>
        public Sky.Privirex.sheepCardCtrl __Gen_Delegate_Imp448(object self, long userid)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.lua_pushint64(L, userid);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.sheepCardCtrl __gen_ret = (Sky.Privirex.sheepCardCtrl)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.sheepCardCtrl));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            
        }
        
        /// <summary>
        /// Calls f(self, score, pos) with pos pushed through the Vector3 push, and discards any
        /// result.
        /// </summary>
        public void __Gen_Delegate_Imp449(object self, int score, UnityEngine.Vector3 pos)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, score);
                translator.PushUnityEngineVector3(L, pos);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                
            }
            
        }
        
        /// <summary>
        /// Calls f(self, remainTime, startTime) and discards any result.
        /// </summary>
        public void __Gen_Delegate_Imp450(object self, float remainTime, float startTime)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                // Each float is pushed as a Lua number, widened to double by lua_pushnumber's
                // parameter.
                LuaAPI.lua_pushnumber(L, remainTime);
                LuaAPI.lua_pushnumber(L, startTime);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                
            }
            
        }
        
        /// <summary>
        /// Calls f(self, tempTime, localDiffTime) and discards any result.
        /// </summary>
        public void __Gen_Delegate_Imp451(object self, long tempTime, long localDiffTime)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                // Both longs are pushed as 64-bit integers, in parameter order.
                LuaAPI.lua_pushint64(L, tempTime);
                LuaAPI.lua_pushint64(L, localDiffTime);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                
            }
            
        }
        
        
    }
    
    
}
