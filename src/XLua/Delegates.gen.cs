/*
 * Lets C# call a Lua function that is held by reference, with one method per C# signature. Each
 * method takes the environment lock, pushes an error handler and then the referenced function, and
 * converts its C# arguments onto the Lua stack in parameter order. It then runs the function in
 * protected mode and either turns a Lua error into a C# exception or converts the single result
 * back to the declared type. All methods share the same Lua state, translator, lock, error-handler
 * reference and function reference. Each one restores the stack to the height it had before the
 * handler was pushed.
 */
using System;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Passes the receiver as the only argument and reads one result back as a list of PropInv.
        /// The call framing set up here is the same in every method of this class.
        /// </summary>
        public System.Collections.Generic.List<Sky.Privirex.PropInv> __Gen_Delegate_Imp282(object self)
        {
            // Every stack operation below runs under the environment's lock, because all bridge
            // methods share one Lua state and its stack. Without the lock, two threads could
            // interleave their pushes and pcalls.
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                // The returned index is the slot the error handler now occupies, and the rest of
                // the call is framed around it. The function lands at errFunc + 1, the result
                // replaces it there after the call, and errFunc - 1 is the height to restore.
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                // Pushes the Lua function this bridge stands for, fetched by luaReference,
                // directly above the handler.
                LuaAPI.lua_getref(L, luaReference);
				// The receiver goes first, so the Lua function receives it as its leading
				// argument, much like self in a method call.
				translator.PushAny(L, self);
                
                // This is a protected call with 1 argument and exactly 1 requested result. Lua
                // pads a missing result with nil and drops extra results, so after success errFunc
                // + 1 holds exactly one value.
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                // A nonzero status means the Lua function raised an error, and it is rethrown as a
                // C# exception. The call receives the same base level that the success path
                // restores to, and the result is never read.
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                // The translator converts the value at errFunc + 1 to the requested type. The
                // explicit cast then throws InvalidCastException if the converted object is of
                // some other type.
                System.Collections.Generic.List<Sky.Privirex.PropInv> __gen_ret = (System.Collections.Generic.List<Sky.Privirex.PropInv>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<Sky.Privirex.PropInv>));
                // Drops the handler and the result in one step, so the stack is back to its height
                // on entry. The converted object is already held in __gen_ret.
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same framing as __Gen_Delegate_Imp282: the receiver is the only argument and one result
        /// comes back, read here as a dictionary keyed by long.
        /// </summary>
        public System.Collections.Generic.Dictionary<long,com.melretra.yangyang.protobuf.UserTreasure> __Gen_Delegate_Imp283(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
                
                // Exactly one result is requested, so the dictionary is always looked up at
                // errFunc + 1.
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                System.Collections.Generic.Dictionary<long,com.melretra.yangyang.protobuf.UserTreasure> __gen_ret = (System.Collections.Generic.Dictionary<long,com.melretra.yangyang.protobuf.UserTreasure>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<long,com.melretra.yangyang.protobuf.UserTreasure>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Spreads the ChestId array into separate Lua arguments after the receiver instead of
        /// passing it as one value. Nothing is returned.
        /// </summary>
        public void __Gen_Delegate_Imp284(object self, int [] ChestId)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
                    // Each element becomes its own integer argument, in array order.
                    for (int __gen_i = 0; __gen_i < ChestId.Length; __gen_i++)
                    {
                        LuaAPI.xlua_pushinteger(L, ChestId[__gen_i]);
                    }
                
                // The argument count grows with the array. For ChestId = {7, 8, 9} the stack holds
                // self, 7, 8, 9, so pcall gets 1 + 3 = 4. An empty array sends only self, with a
                // count of 1.
                int __gen_error = LuaAPI.lua_pcall(L, 1 + ChestId.Length, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                // No result was requested, so this only removes the handler.
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// No receiver here: the first Lua argument is sheepType itself, pushed with the typed Push
        /// overload instead of PushAny.
        /// </summary>
        public System.Collections.Generic.List<long> __Gen_Delegate_Imp285(Sky.Privirex.SheepType sheepType, int fashionType, object SheepEquipmentList)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.Push(L, sheepType);
                // fashionType becomes a Lua integer, while SheepEquipmentList goes through PushAny
                // as whatever object it is.
                LuaAPI.xlua_pushinteger(L, fashionType);
				translator.PushAny(L, SheepEquipmentList);
                
                // Three arguments in, one result out. The result at errFunc + 1 is read as a list
                // of longs.
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                System.Collections.Generic.List<long> __gen_ret = (System.Collections.Generic.List<long>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<long>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same conversions as __Gen_Delegate_Imp285, but the receiver comes first and the
        /// equipment list is gone. The order is self, sheepType, fashionType.
        /// </summary>
        public System.Collections.Generic.List<long> __Gen_Delegate_Imp286(object self, Sky.Privirex.SheepType sheepType, int fashionType)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				translator.Push(L, sheepType);
                LuaAPI.xlua_pushinteger(L, fashionType);
                
                // The count is 3, matching the three pushes above. It must change together with
                // them, or Lua would take the wrong slots as the function and its arguments.
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                System.Collections.Generic.List<long> __gen_ret = (System.Collections.Generic.List<long>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<long>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Reads a LoginMode result from a one-argument call.
        /// </summary>
        public Sky.Privirex.LoginCtrl.LoginMode __Gen_Delegate_Imp287(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                // The value-typed result is filled through the translator's out-parameter Get
                // overload into a typed local. The reference-typed results in this class use
                // GetObject and a cast instead.
                Sky.Privirex.LoginCtrl.LoginMode __gen_ret;
                translator.Get(L, errFunc + 1, out __gen_ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes the receiver and a LoginMode value to Lua and returns nothing, mirroring the
        /// reading method just above.
        /// </summary>
        public void __Gen_Delegate_Imp288(object self, Sky.Privirex.LoginCtrl.LoginMode value)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				// The value uses the typed Push overload, as sheepType does elsewhere, rather than
				// PushAny.
				translator.Push(L, value);
                
                // Two arguments and zero results, so nothing is read back before the stack is
                // restored.
                int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Four arguments with no result: the receiver, an int, a long and an arbitrary object.
        /// </summary>
        public void __Gen_Delegate_Imp289(object self, int Type, long Useid, object Token)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
                // Type is a 32-bit int and uses the integer push. Useid on the next line is a long
                // and uses the separate 64-bit push that matches its type.
                LuaAPI.xlua_pushinteger(L, Type);
                LuaAPI.lua_pushint64(L, Useid);
				translator.PushAny(L, Token);
                
                // The count 4 covers self, Type, Useid and Token.
                int __gen_error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Sends the receiver, an int room id and a long table id, and returns nothing.
        /// </summary>
        public void __Gen_Delegate_Imp290(object self, int roomId, long tableId)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, roomId);
                // tableId is a long, so it uses the 64-bit push while roomId uses the integer
                // push.
                LuaAPI.lua_pushint64(L, tableId);
                
                // Three arguments, no result.
                int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// One-argument call whose single result is read as List&lt;object&gt;.
        /// </summary>
        public System.Collections.Generic.List<object> __Gen_Delegate_Imp291(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                // The translator converts the result and the cast checks it, as in
                // __Gen_Delegate_Imp282.
                System.Collections.Generic.List<object> __gen_ret = (System.Collections.Generic.List<object>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<object>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One-argument call whose result is a dictionary of PhraseItem keyed by string.
        /// </summary>
        public System.Collections.Generic.Dictionary<string,Sky.Privirex.PhraseMgr.PhraseItem> __Gen_Delegate_Imp292(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                // Read from errFunc + 1, where the single requested result sits after the call.
                System.Collections.Generic.Dictionary<string,Sky.Privirex.PhraseMgr.PhraseItem> __gen_ret = (System.Collections.Generic.Dictionary<string,Sky.Privirex.PhraseMgr.PhraseItem>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<string,Sky.Privirex.PhraseMgr.PhraseItem>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same shape as __Gen_Delegate_Imp292, but the dictionary values are PhraseItemInfo.
        /// </summary>
        public System.Collections.Generic.Dictionary<string,Sky.Privirex.PhraseMgr.PhraseItemInfo> __Gen_Delegate_Imp293(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                System.Collections.Generic.Dictionary<string,Sky.Privirex.PhraseMgr.PhraseItemInfo> __gen_ret = (System.Collections.Generic.Dictionary<string,Sky.Privirex.PhraseMgr.PhraseItemInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<string,Sky.Privirex.PhraseMgr.PhraseItemInfo>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One-argument call returning a single PhraseConfig object.
        /// </summary>
        public Sky.Privirex.PhraseMgr.PhraseConfig __Gen_Delegate_Imp294(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                // Converted and cast like the other reference-typed results. The stack is reset
                // only after the object is in hand.
                Sky.Privirex.PhraseMgr.PhraseConfig __gen_ret = (Sky.Privirex.PhraseMgr.PhraseConfig)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.PhraseMgr.PhraseConfig));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Sends the receiver, an arbitrary phraseName object and a Vector2, and returns nothing.
        /// </summary>
        public void __Gen_Delegate_Imp295(object self, object phraseName, UnityEngine.Vector2 pos)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				translator.PushAny(L, phraseName);
				// The Vector2 goes through the translator's push for that struct type rather than
				// the object-typed PushAny.
				translator.PushUnityEngineVector2(L, pos);
                
                // Three arguments (self, phraseName, pos) and no result.
                int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Spreads a string array into separate Lua arguments after the receiver, like the
        /// int-array variant __Gen_Delegate_Imp284.
        /// </summary>
        public void __Gen_Delegate_Imp296(object self, string [] phraseName)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
                    // Each string becomes its own argument, in array order.
                    for (int __gen_i = 0; __gen_i < phraseName.Length; __gen_i++)
                    {
                        LuaAPI.lua_pushstring(L, phraseName[__gen_i]);
                    }
                
                // For phraseName = {"a", "b"} the call receives self, "a", "b", so the count is 1
                // + 2 = 3. An empty array sends only self.
                int __gen_error = LuaAPI.lua_pcall(L, 1 + phraseName.Length, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// One-argument call returning a RoomInfo message object.
        /// </summary>
        public com.melretra.yangyang.protobuf.RoomInfo __Gen_Delegate_Imp297(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                // The result is converted and cast, then the stack is cut back below the handler.
                com.melretra.yangyang.protobuf.RoomInfo __gen_ret = (com.melretra.yangyang.protobuf.RoomInfo)translator.GetObject(L, errFunc + 1, typeof(com.melretra.yangyang.protobuf.RoomInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One-argument call returning a NewPlayerMatchSeasonBonusBDC object.
        /// </summary>
        public com.melretra.yangyang.protobuf.NewPlayerMatchSeasonBonusBDC __Gen_Delegate_Imp298(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                // Same conversion path as the other reference-typed results.
                com.melretra.yangyang.protobuf.NewPlayerMatchSeasonBonusBDC __gen_ret = (com.melretra.yangyang.protobuf.NewPlayerMatchSeasonBonusBDC)translator.GetObject(L, errFunc + 1, typeof(com.melretra.yangyang.protobuf.NewPlayerMatchSeasonBonusBDC));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One-argument call returning a Renews object.
        /// </summary>
        public Sky.Privirex.ShopMgr.Renews __Gen_Delegate_Imp299(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                // Cast after conversion; a value of another type throws before the stack reset on
                // the next line runs.
                Sky.Privirex.ShopMgr.Renews __gen_ret = (Sky.Privirex.ShopMgr.Renews)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.ShopMgr.Renews));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes the receiver and an int TabId, and reads the single result as List&lt;object&gt;.
        /// </summary>
        public System.Collections.Generic.List<object> __Gen_Delegate_Imp300(object self, int TabId)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, TabId);
                
                // Two arguments, one result.
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                System.Collections.Generic.List<object> __gen_ret = (System.Collections.Generic.List<object>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<object>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes the receiver and an int ShopId, and reads the single result as a dictionary keyed
        /// by string.
        /// </summary>
        public System.Collections.Generic.Dictionary<string,object> __Gen_Delegate_Imp301(object self, int ShopId)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, ShopId);
                
                // Two arguments, one result, read at errFunc + 1 as in every returning method
                // here.
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                System.Collections.Generic.Dictionary<string,object> __gen_ret = (System.Collections.Generic.Dictionary<string,object>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<string,object>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// No receiver: the first Lua argument is txt. Eight arguments are pushed in parameter
        /// order, and nothing comes back.
        /// </summary>
        public void __Gen_Delegate_Imp302(object txt, float delay, float duration, float distance, UnityEngine.Vector3 localpostion, UnityEngine.Vector3 localscale, UnityEngine.Color color, object parent)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, txt);
                // The three float parameters are pushed as Lua numbers, one per call.
                LuaAPI.lua_pushnumber(L, delay);
                LuaAPI.lua_pushnumber(L, duration);
                LuaAPI.lua_pushnumber(L, distance);
				// Both Vector3 values and the Color use the translator's struct-specific pushes.
				translator.PushUnityEngineVector3(L, localpostion);
				translator.PushUnityEngineVector3(L, localscale);
				translator.PushUnityEngineColor(L, color);
				translator.PushAny(L, parent);
                
                // The count 8 is txt, three floats, two vectors, the color and parent.
                int __gen_error = LuaAPI.lua_pcall(L, 8, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Same as __Gen_Delegate_Imp302 without the Color, so the argument list shrinks by one.
        /// </summary>
        public void __Gen_Delegate_Imp303(object txt, float delay, float duration, float distance, UnityEngine.Vector3 localpostion, UnityEngine.Vector3 localscale, object parent)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, txt);
                LuaAPI.lua_pushnumber(L, delay);
                LuaAPI.lua_pushnumber(L, duration);
                LuaAPI.lua_pushnumber(L, distance);
				translator.PushUnityEngineVector3(L, localpostion);
				translator.PushUnityEngineVector3(L, localscale);
				translator.PushAny(L, parent);
                
                // The count is 7 because the Color push is absent; every other position keeps its
                // place.
                int __gen_error = LuaAPI.lua_pcall(L, 7, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Drops localscale as well: txt, three floats, one Vector3 and parent.
        /// </summary>
        public void __Gen_Delegate_Imp304(object txt, float delay, float duration, float distance, UnityEngine.Vector3 localpostion, object parent)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, txt);
                LuaAPI.lua_pushnumber(L, delay);
                LuaAPI.lua_pushnumber(L, duration);
                LuaAPI.lua_pushnumber(L, distance);
				translator.PushUnityEngineVector3(L, localpostion);
				translator.PushAny(L, parent);
                
                // Six arguments and no result.
                int __gen_error = LuaAPI.lua_pcall(L, 6, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Only the object and the three floats are passed.
        /// </summary>
        public void __Gen_Delegate_Imp305(object obj, float delay, float duration, float distance)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, obj);
                LuaAPI.lua_pushnumber(L, delay);
                LuaAPI.lua_pushnumber(L, duration);
                LuaAPI.lua_pushnumber(L, distance);
                
                // The count 4 is obj, delay, duration and distance.
                int __gen_error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes the receiver and a long score, and reads the single result as a dictionary keyed
        /// by string.
        /// </summary>
        public System.Collections.Generic.Dictionary<string,object> __Gen_Delegate_Imp306(object self, long score)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
                // score is a long, so it goes through the 64-bit push rather than the integer
                // push.
                LuaAPI.lua_pushint64(L, score);
                
                // Two arguments, one result.
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                System.Collections.Generic.Dictionary<string,object> __gen_ret = (System.Collections.Generic.Dictionary<string,object>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<string,object>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// A single int argument and no result, so no translator is fetched: nothing needs object
        /// conversion in either direction.
        /// </summary>
        public void __Gen_Delegate_Imp307(int value)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, value);
                
                // One argument, zero results. Restoring to errFunc - 1 then drops only the
                // handler.
                int __gen_error = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Calls the Lua function with no arguments at all. The translator is still fetched,
        /// because the single result needs converting.
        /// </summary>
        public Sky.Privirex.PopupTip __Gen_Delegate_Imp308()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                
                // Zero arguments and one result, so the result lands at errFunc + 1 right where
                // the function was.
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                Sky.Privirex.PopupTip __gen_ret = (Sky.Privirex.PopupTip)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.PopupTip));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes the receiver, a bool and two objects, and returns nothing.
        /// </summary>
        public void __Gen_Delegate_Imp309(object self, bool free, object title, object content)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
                // free is pushed as a Lua boolean between self and the two object arguments.
                LuaAPI.lua_pushboolean(L, free);
				translator.PushAny(L, title);
				translator.PushAny(L, content);
                
                // Four arguments: self, free, title, content.
                int __gen_error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Four object arguments, all pushed with PushAny, and no result.
        /// </summary>
        public void __Gen_Delegate_Imp310(object self, object title, object content, object confirm)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				translator.PushAny(L, title);
				translator.PushAny(L, content);
				translator.PushAny(L, confirm);
                
                // The count 4 matches the four PushAny calls above.
                int __gen_error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Eight arguments with no receiver, returning a PopupTip. showClose is the only boolean
        /// and sits seventh, just before action_close.
        /// </summary>
        public Sky.Privirex.PopupTip __Gen_Delegate_Imp311(object title, object content, object btn_confirm, object btn_cancel, object action_confirm, object action_cancel, bool showClose, object action_close)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, title);
				translator.PushAny(L, content);
				translator.PushAny(L, btn_confirm);
				translator.PushAny(L, btn_cancel);
				translator.PushAny(L, action_confirm);
				translator.PushAny(L, action_cancel);
                LuaAPI.lua_pushboolean(L, showClose);
				translator.PushAny(L, action_close);
                
                // Eight arguments and one result.
                int __gen_error = LuaAPI.lua_pcall(L, 8, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                Sky.Privirex.PopupTip __gen_ret = (Sky.Privirex.PopupTip)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.PopupTip));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same as __Gen_Delegate_Imp311 with Parent put in front, which shifts every later
        /// argument by one.
        /// </summary>
        public Sky.Privirex.PopupTip __Gen_Delegate_Imp312(object Parent, object title, object content, object btn_confirm, object btn_cancel, object action_confirm, object action_cancel, bool showClose, object action_close)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, Parent);
				translator.PushAny(L, title);
				translator.PushAny(L, content);
				translator.PushAny(L, btn_confirm);
				translator.PushAny(L, btn_cancel);
				translator.PushAny(L, action_confirm);
				translator.PushAny(L, action_cancel);
                LuaAPI.lua_pushboolean(L, showClose);
				translator.PushAny(L, action_close);
                
                // The count is 9: Parent plus the eight arguments of the previous variant.
                int __gen_error = LuaAPI.lua_pcall(L, 9, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                Sky.Privirex.PopupTip __gen_ret = (Sky.Privirex.PopupTip)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.PopupTip));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Adds a leading autoFree boolean before the nine arguments of __Gen_Delegate_Imp312. Both
        /// booleans use lua_pushboolean, and every other argument uses PushAny.
        /// </summary>
        public Sky.Privirex.PopupTip __Gen_Delegate_Imp313(bool autoFree, object Parent, object title, object content, object btn_confirm, object btn_cancel, object action_confirm, object action_cancel, bool showClose, object action_close)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.lua_pushboolean(L, autoFree);
				translator.PushAny(L, Parent);
				translator.PushAny(L, title);
				translator.PushAny(L, content);
				translator.PushAny(L, btn_confirm);
				translator.PushAny(L, btn_cancel);
				translator.PushAny(L, action_confirm);
				translator.PushAny(L, action_cancel);
                LuaAPI.lua_pushboolean(L, showClose);
				translator.PushAny(L, action_close);
                
                // Ten arguments and one result. Adding or removing a push requires the same change
                // to this count.
                int __gen_error = LuaAPI.lua_pcall(L, 10, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                // The PopupTip result is converted and cast before the stack is restored to its
                // height on entry.
                Sky.Privirex.PopupTip __gen_ret = (Sky.Privirex.PopupTip)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.PopupTip));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
    }
}
