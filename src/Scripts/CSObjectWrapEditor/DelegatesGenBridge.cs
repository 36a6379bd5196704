/*
 * Calls a Lua function from C# through fixed, strongly typed signatures, with one method per
 * signature. Every method runs the same sequence while holding luaEnv.luaEnvLock. It pushes the
 * error handler from errorFuncRef, pushes the function stored at luaReference, pushes the
 * arguments, runs lua_pcall, converts the results back and cuts the stack back with lua_settop.
 * The index errFunc returned by load_error_func anchors all later offsets: results start at
 * errFunc + 1, and errFunc - 1 is the level the stack had before the call. luaEnv.translator
 * converts object, enum and struct values in both directions, while ints, floats, longs and bools
 * go through LuaAPI calls directly.
 */
using System;
using XLua;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the referenced Lua function with listSheep and owner and converts its single
        /// result to Sky.Privirex.sheep. listSheep is typed object, so it goes through PushAny,
        /// which picks a conversion from the runtime value. owner goes through the typed Push call
        /// for its declared type.
        /// </summary>
        public Sky.Privirex.sheep __Gen_Delegate_Imp141(object listSheep, Sky.Privirex.sheepOwner owner)
        {
            // The lock serialises every use of the single raw state rawL. Two threads pushing onto
            // the same Lua stack at once would interleave their arguments and results.
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                // load_error_func pushes the error handler and yields its stack index. Example:
                // with 3 values already on the stack, errFunc is 4, the function goes to 5,
                // listSheep to 6 and owner to 7.
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                // The function must sit directly above the handler and below its arguments, so
                // this push has to come before any argument push.
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, listSheep);
                translator.Push(L, owner);
                
                // The argument count 2 matches the two pushes above, and exactly 1 result is
                // requested. Lua pads missing results with nil and drops extra ones, so a result
                // is always at errFunc + 1. In the example it replaces slots 5 to 7 and lands at
                // 5.
                int error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (error != 0)
                {
                    // The error path passes errFunc - 1, the same level that the success path
                    // restores below.
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                // The value has to be read before lua_settop, because once the stack is cut back
                // that slot no longer holds it.
                Sky.Privirex.sheep __gen_ret = (Sky.Privirex.sheep)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.sheep));
                // Cutting to errFunc - 1 removes the result and the error handler together. In the
                // example the stack returns to 3 entries, as it was before the call.
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes temp as the only argument and returns the Lua result converted to a List of
        /// sheep. The argument count 1 in lua_pcall below has to change together with the number of
        /// pushes.
        /// </summary>
        public  System.Collections.Generic.List<Sky.Privirex.sheep> __Gen_Delegate_Imp142(object temp)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, temp);
                
                int error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                System.Collections.Generic.List<Sky.Privirex.sheep>  __gen_ret = (System.Collections.Generic.List<Sky.Privirex.sheep> )translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<Sky.Privirex.sheep> ));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Maps three Lua return values onto a bool result and two out lists. The Lua function is
        /// expected to return the bool first, then the left list, then the right list. lua_pcall
        /// asks for 3 results, which land at errFunc + 1, + 2 and + 3.
        /// </summary>
        public  bool __Gen_Delegate_Imp143(object sheep, object listSheep, out System.Collections.Generic.List<Sky.Privirex.sheep> listOutLeft, out System.Collections.Generic.List<Sky.Privirex.sheep> listOutRight)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, sheep);
                translator.PushAny(L, listSheep);
                
                // With 3 results requested, a Lua function that returns only the bool leaves nil
                // at errFunc + 2 and errFunc + 3. Those nils are what the two out lists are then
                // converted from.
                int error = LuaAPI.lua_pcall(L, 2, 3, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                // Both out parameters are filled from the stack before lua_settop discards it. C#
                // requires them to be assigned on every normal return, and the throw above is the
                // only other way out.
                listOutLeft = (System.Collections.Generic.List<Sky.Privirex.sheep> )translator.GetObject(L, errFunc + 2, typeof(System.Collections.Generic.List<Sky.Privirex.sheep> ));
                listOutRight = (System.Collections.Generic.List<Sky.Privirex.sheep> )translator.GetObject(L, errFunc + 3, typeof(System.Collections.Generic.List<Sky.Privirex.sheep> ));
                // lua_toboolean follows Lua truth: only nil and false give false, so a returned 0
                // still reads as true.
                bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One object argument and one result, converted to CombatListSheepInfo through the
        /// translator with the same stack offsets as __Gen_Delegate_Imp141.
        /// </summary>
        public  Sky.Privirex.CombatListSheepInfo __Gen_Delegate_Imp144(object listSheep)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, listSheep);
                
                int error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                Sky.Privirex.CombatListSheepInfo __gen_ret = (Sky.Privirex.CombatListSheepInfo)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.CombatListSheepInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes no arguments, so only the function is pushed and lua_pcall is told 0 arguments.
        /// The Lua result is converted to a CombatListSheepInfo array by GetObject.
        /// </summary>
        public  Sky.Privirex.CombatListSheepInfo[] __Gen_Delegate_Imp145()
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                
                // With no arguments the function sits at errFunc + 1 and is replaced there by its
                // result.
                int error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                Sky.Privirex.CombatListSheepInfo[] __gen_ret = (Sky.Privirex.CombatListSheepInfo[])translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.CombatListSheepInfo[]));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes self and owenr, and returns the Lua result read with Lua truth rules. A nil
        /// result, including one padded in because the function returned nothing, gives false.
        /// </summary>
        public  bool __Gen_Delegate_Imp146(object self, Sky.Privirex.sheepOwner owenr)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.Push(L, owenr);
                
                int error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes self and three ints and discards any Lua result. Because nresults is 0, after a
        /// successful call only the error handler remains above the old top, and lua_settop removes
        /// it.
        /// </summary>
        public  void __Gen_Delegate_Imp147(object self, int kg, int velocity, int score)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                // The ints go straight onto the stack with xlua_pushinteger rather than through
                // the translator. The Lua function receives them in the order kg, velocity, score.
                LuaAPI.xlua_pushinteger(L, kg);
                LuaAPI.xlua_pushinteger(L, velocity);
                LuaAPI.xlua_pushinteger(L, score);
                
                int error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes self and the int cardNum and converts the one result to sheepCard. The function
        /// itself is pushed too, but lua_pcall counts only the 2 arguments above it.
        /// </summary>
        public  Sky.Privirex.sheepCard __Gen_Delegate_Imp148(object self, int cardNum)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, cardNum);
                
                int error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                Sky.Privirex.sheepCard __gen_ret = (Sky.Privirex.sheepCard)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.sheepCard));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// self goes through PushAny, while the GETCARDTYPE enum goes through the typed Push call.
        /// The result is converted to sheepCard as in __Gen_Delegate_Imp148.
        /// </summary>
        public  Sky.Privirex.sheepCard __Gen_Delegate_Imp149(object self, Sky.Privirex.GETCARDTYPE type)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.Push(L, type);
                
                int error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                Sky.Privirex.sheepCard __gen_ret = (Sky.Privirex.sheepCard)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.sheepCard));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes no result. cdTime is pushed as a Lua number and taguserid as a 64-bit integer via
        /// lua_pushint64, so the long does not pass through a double. Example: 9007199254740993
        /// (2^53 + 1) would round to 9007199254740992 as a double.
        /// </summary>
        public  void __Gen_Delegate_Imp150(object self, float cdTime, long taguserid)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.lua_pushnumber(L, cdTime);
                LuaAPI.lua_pushint64(L, taguserid);
                
                int error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// The KeyValuePair result is a struct, so it is read through translator.Get into an out
        /// variable instead of a GetObject cast.
        /// </summary>
        public  System.Collections.Generic.KeyValuePair<object, string> __Gen_Delegate_Imp151(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                int error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                System.Collections.Generic.KeyValuePair<object, string> __gen_ret;
                translator.Get(L, errFunc + 1, out __gen_ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Pushes the KeyValuePair value through the typed Push call after self. The function takes
        /// no results, so the only cleanup is removing the handler.
        /// </summary>
        public  void __Gen_Delegate_Imp152(object self, System.Collections.Generic.KeyValuePair<object, string> value)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.Push(L, value);
                
                int error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// self and key go through PushAny and autoCallBack goes on as a Lua boolean. There are 3
        /// arguments and no results.
        /// </summary>
        public  void __Gen_Delegate_Imp153(object self, object key, bool autoCallBack)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, key);
                LuaAPI.lua_pushboolean(L, autoCallBack);
                
                int error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// index is pushed as an integer and dis as a Lua number, and Lua receives them in that
        /// order after self.
        /// </summary>
        public  void __Gen_Delegate_Imp154(object self, int index, float dis)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, index);
                LuaAPI.lua_pushnumber(L, dis);
                
                int error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Takes four arguments: self, trans, then min_x and max_x as Lua numbers. The one result
        /// is read with lua_toboolean, so anything other than nil or false counts as true.
        /// </summary>
        public  bool __Gen_Delegate_Imp155(object self, object trans, float min_x, float max_x)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, trans);
                LuaAPI.lua_pushnumber(L, min_x);
                LuaAPI.lua_pushnumber(L, max_x);
                
                int error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The Vector3 goes through PushUnityEngineVector3, a push specific to that struct, instead
        /// of the general Push or PushAny. Nothing is returned.
        /// </summary>
        public  void __Gen_Delegate_Imp156(object self, object trans, UnityEngine.Vector3 transVal)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, trans);
                translator.PushUnityEngineVector3(L, transVal);
                
                int error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// The Vector2 result is a struct and is read through translator.Get with an out variable,
        /// like the KeyValuePair in __Gen_Delegate_Imp151.
        /// </summary>
        public  UnityEngine.Vector2 __Gen_Delegate_Imp157(object self, int realIndex)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, realIndex);
                
                int error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                UnityEngine.Vector2 __gen_ret;
                translator.Get(L, errFunc + 1, out __gen_ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes self and converts the one result to a Transform through GetObject and a cast.
        /// </summary>
        public  UnityEngine.Transform __Gen_Delegate_Imp158(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                int error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                UnityEngine.Transform __gen_ret = (UnityEngine.Transform)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Transform));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// num is a nullable int and goes through translator.Push. The plain int parameters
        /// elsewhere use xlua_pushinteger instead.
        /// </summary>
        public  void __Gen_Delegate_Imp159(object self, System.Nullable<int> num)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.Push(L, num);
                
                int error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Takes five arguments. The four object values, including hideCallBack, go through
        /// PushAny, and the bool is pushed last, so the 5 in lua_pcall must track all of them.
        /// </summary>
        public  void __Gen_Delegate_Imp160(object self, object title, object content, object hideCallBack, bool hide)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, title);
                translator.PushAny(L, content);
                translator.PushAny(L, hideCallBack);
                LuaAPI.lua_pushboolean(L, hide);
                
                int error = LuaAPI.lua_pcall(L, 5, 0, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes self and hideCallBack and converts the single Lua result to
        /// System.Collections.IEnumerator through GetObject.
        /// </summary>
        public  System.Collections.IEnumerator __Gen_Delegate_Imp161(object self, object hideCallBack)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, hideCallBack);
                
                int error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The MgrNotify enum is pushed through the typed Push call between two PushAny calls. The
        /// Lua function sees the arguments in the order self, type, action.
        /// </summary>
        public  void __Gen_Delegate_Imp162(object self, Sky.Privirex.IMgr.MgrNotify type, object action)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.Push(L, type);
                translator.PushAny(L, action);
                
                int error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Takes no arguments and converts the single result to TitleHandler. The call order is the
        /// same as in __Gen_Delegate_Imp145.
        /// </summary>
        public  Sky.Privirex.TitleHandler __Gen_Delegate_Imp163()
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                
                int error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                Sky.Privirex.TitleHandler __gen_ret = (Sky.Privirex.TitleHandler)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.TitleHandler));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes no arguments and converts the single result to a GameObject through GetObject and
        /// a cast.
        /// </summary>
        public  UnityEngine.GameObject __Gen_Delegate_Imp164()
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                
                int error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                UnityEngine.GameObject __gen_ret = (UnityEngine.GameObject)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.GameObject));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// This method never reads luaEnv.translator, because neither its arguments nor its result
        /// need it. The int result comes from xlua_tointeger at errFunc + 1.
        /// </summary>
        public  int __Gen_Delegate_Imp165()
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                
                int error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                int __gen_ret = LuaAPI.xlua_tointeger(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Pushes self and the ViewType enum and requests no results.
        /// </summary>
        public  void __Gen_Delegate_Imp166(object self, Sky.Privirex.ViewType type)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.Push(L, type);
                
                int error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Takes seven object arguments, all pushed through PushAny in declaration order.
        /// </summary>
        public  void __Gen_Delegate_Imp167(object self, object title, object content, object confirm, object cancel, object func, object cancelfunc)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, title);
                translator.PushAny(L, content);
                translator.PushAny(L, confirm);
                translator.PushAny(L, cancel);
                translator.PushAny(L, func);
                translator.PushAny(L, cancelfunc);
                
                // The argument count 7 must equal the seven pushes above, otherwise lua_pcall
                // would take the function and its arguments from the wrong stack slots.
                int error = LuaAPI.lua_pcall(L, 7, 0, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Takes no arguments and converts the single result to BDCProccesser.
        /// </summary>
        public  Sky.Privirex.BDCProccesser __Gen_Delegate_Imp168()
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                
                int error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                Sky.Privirex.BDCProccesser __gen_ret = (Sky.Privirex.BDCProccesser)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.BDCProccesser));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes only self and converts the single result to
        /// UniEventDispatcher.NotificationCenter.
        /// </summary>
        public  UniEventDispatcher.NotificationCenter __Gen_Delegate_Imp169(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                int error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                UniEventDispatcher.NotificationCenter __gen_ret = (UniEventDispatcher.NotificationCenter)translator.GetObject(L, errFunc + 1, typeof(UniEventDispatcher.NotificationCenter));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Pushes target through PushAny, num as an integer and autoSave as a boolean, and takes no
        /// results.
        /// </summary>
        public  void __Gen_Delegate_Imp170(object self, object target, int num, bool autoSave)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, target);
                LuaAPI.xlua_pushinteger(L, num);
                LuaAPI.lua_pushboolean(L, autoSave);
                
                int error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Same layout as __Gen_Delegate_Imp170, except that content is pushed through PushAny in
        /// place of the int.
        /// </summary>
        public  void __Gen_Delegate_Imp171(object self, object target, object content, bool autoSave)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, target);
                translator.PushAny(L, content);
                LuaAPI.lua_pushboolean(L, autoSave);
                
                int error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes self and target and reads the single result with lua_tostring. The result is
        /// converted to a C# string before lua_settop pops the value.
        /// </summary>
        public  string __Gen_Delegate_Imp172(object self, object target)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, target);
                
                int error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                string __gen_ret = LuaAPI.lua_tostring(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes self and converts the single result to a List of FiveDayItem through GetObject.
        /// </summary>
        public  System.Collections.Generic.List<Sky.Privirex.FiveDayItem> __Gen_Delegate_Imp173(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                int error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                System.Collections.Generic.List<Sky.Privirex.FiveDayItem>  __gen_ret = (System.Collections.Generic.List<Sky.Privirex.FiveDayItem> )translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<Sky.Privirex.FiveDayItem> ));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes self and converts the single result to GrassState through GetObject and a cast.
        /// </summary>
        public  Sky.Privirex.GrassState __Gen_Delegate_Imp174(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                int error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                Sky.Privirex.GrassState __gen_ret = (Sky.Privirex.GrassState)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.GrassState));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The Lua value at errFunc + 1 is turned into an Action&lt;uint&gt; through
        /// translator.GetDelegate rather than GetObject.
        /// </summary>
        public  System.Action<uint> __Gen_Delegate_Imp175(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                int error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                System.Action<uint>  __gen_ret = translator.GetDelegate<System.Action<uint>>(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same as __Gen_Delegate_Imp175, but the result is converted to a parameterless
        /// System.Action.
        /// </summary>
        public  System.Action __Gen_Delegate_Imp176(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                int error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                System.Action  __gen_ret = translator.GetDelegate<System.Action>(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        

    }
}
