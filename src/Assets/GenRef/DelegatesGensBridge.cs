/*
 * Wraps Lua functions so C# can call them as typed methods, all on the one shared Lua state of
 * luaEnv. Every method follows the same stack protocol: push the error handler named by
 * errorFuncRef, push the function held in luaReference, push the arguments in declared order, run
 * lua_pcall, read the single result if there is one, then cut the stack back to its height on
 * entry. A failed call becomes a C# exception through ThrowExceptionFromError. The methods differ
 * only in how many arguments they push, which pusher each argument uses, and whether the result is
 * read with GetObject plus a cast, with a typed Get, or not at all.
 */
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        
        /// <summary>
        /// Calls the bound Lua function with self as its only argument and converts the one value
        /// it returns into the declared manager type. The fullest stack trace, given here, holds
        /// for every one-argument method below.
        /// </summary>
        public Sky.Privirex.GrassUpManager __Gen_Delegate_Imp212(object self)
        {
            // The Lua state is single-threaded and shared by every bridge of this environment, so
            // the whole push, call and pop sequence runs under luaEnvLock. A lock statement also
            // releases the lock when ThrowExceptionFromError throws.
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                // load_error_func pushes the handler and returns its stack index, and every later
                // offset is counted from it. Example: with 5 values already on the stack, the
                // handler lands at 6 so errFunc is 6, the function goes to 7 and self to 8.
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				// The parameter is declared object, so PushAny picks the Lua representation from
				// the runtime type of self.
				translator.PushAny(L, self);
                
                // Asking for 1 argument and 1 result pops the function and self and leaves exactly
                // one value at errFunc + 1 (slot 7 in the example). Lua pads with nil when the
                // function returns nothing and drops any extra results.
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                // A nonzero status means the Lua call raised an error; errFunc - 1 is handed over
                // as the stack height to restore before the exception is thrown, so neither the
                // handler nor the error value stays behind.
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The result is read from errFunc + 1 before the stack is cut, because settop
                // discards it. The cast throws InvalidCastException if GetObject yields an object
                // of an incompatible type.
                Sky.Privirex.GrassUpManager __gen_ret = (Sky.Privirex.GrassUpManager)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.GrassUpManager));
                // Setting the top to errFunc - 1 removes the handler and the result together and
                // restores the entry height (5 in the example). Without it, every call would leave
                // two extra slots on the shared stack.
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same one-argument, one-result protocol as the method above; only the target type passed
        /// to GetObject and the cast differ.
        /// </summary>
        public Sky.Privirex.GrassUpView __Gen_Delegate_Imp213(object self)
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
                Sky.Privirex.GrassUpView __gen_ret = (Sky.Privirex.GrassUpView)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.GrassUpView));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Zero-argument variant: no self is passed, so only the function sits above the handler.
        /// </summary>
        public Sky.Privirex.ShopHeadIconView __Gen_Delegate_Imp214()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                
                
                // The argument count is 0 because nothing was pushed after the function. If the
                // count did not match the number of pushed values, Lua would treat the wrong slot
                // as the function.
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // With no arguments the single result still lands at errFunc + 1, the slot the
                // function occupied before the call.
                Sky.Privirex.ShopHeadIconView __gen_ret = (Sky.Privirex.ShopHeadIconView)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.ShopHeadIconView));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Another zero-argument call, returning the shop manager type through GetObject and a
        /// cast.
        /// </summary>
        public Sky.Privirex.ShopMgr __Gen_Delegate_Imp215()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                
                
                // pcall pops only the function here, since no arguments follow it.
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.ShopMgr __gen_ret = (Sky.Privirex.ShopMgr)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.ShopMgr));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One argument (self) and one result, converted to the property manager type.
        /// </summary>
        public Sky.Privirex.PropManager __Gen_Delegate_Imp216(object self)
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
                // The conversion must come before lua_settop below, because once the stack is cut
                // the result slot can be overwritten.
                Sky.Privirex.PropManager __gen_ret = (Sky.Privirex.PropManager)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.PropManager));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns an enum value, so the result is read with the translator's typed Get instead of
        /// GetObject and a cast.
        /// </summary>
        public Sky.Privirex.ShopMgr.ProductEnum __Gen_Delegate_Imp217(object self)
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
                // The typed Get overload writes the converted enum through the out parameter. The
                // declaration and the read share one line, so the variable is always assigned
                // before it is returned.
                Sky.Privirex.ShopMgr.ProductEnum __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The declared return type is an interface, so any object the translator yields that
        /// implements it passes the cast.
        /// </summary>
        public Sky.Privirex.IMsg __Gen_Delegate_Imp218(object self)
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
                // Casting to the interface throws InvalidCastException if the converted object
                // does not implement it.
                Sky.Privirex.IMsg __gen_ret = (Sky.Privirex.IMsg)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.IMsg));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Void call with two arguments: self and an enum tab. No result is read.
        /// </summary>
        public void __Gen_Delegate_Imp219(object self, Sky.Privirex.ShopMgr.ProductEnum tab)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				// Arguments are pushed in parameter order, and the Lua function receives them in
				// that same order: self first, then tab.
				translator.PushAny(L, self);
                // The typed Push overload is used for the enum instead of PushAny, because its
                // type is known at compile time.
                translator.Push(L, tab);
                
                // Two arguments and zero results: pcall leaves nothing above the handler when it
                // succeeds.
                int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Even with no result to read, settop is still needed to pop the error handler
                // pushed by load_error_func.
                LuaAPI.lua_settop(L, errFunc - 1);
                
            }
        }
        
        /// <summary>
        /// Void call with four arguments; each argument type goes to its own pusher: PushAny for
        /// object, typed Push for the enums, lua_pushboolean for the bool.
        /// </summary>
        public void __Gen_Delegate_Imp220(object self, Sky.Privirex.ShopMgr.ProductEnum tab, bool onlyhav, Sky.Privirex.ShopMgr.PopEnum popType)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
                translator.Push(L, tab);
                // A C# bool is pushed straight as a Lua boolean through the raw API, with no
                // translator involved.
                LuaAPI.lua_pushboolean(L, onlyhav);
                translator.Push(L, popType);
                
                // The count of 4 must equal the values pushed after the function (self, tab,
                // onlyhav, popType). With a handler at 6, they sit at 8 through 11 and the
                // function at 7.
                int __gen_error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Restores the stack to its height before load_error_func, removing the handler,
                // the only value left after a zero-result call.
                LuaAPI.lua_settop(L, errFunc - 1);
                
            }
        }
        
        /// <summary>
        /// Takes self and returns the shop manager type, unlike the earlier zero-argument method
        /// with the same return type.
        /// </summary>
        public Sky.Privirex.ShopMgr __Gen_Delegate_Imp221(object self)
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
                // GetObject with typeof supplies the target type; the explicit cast then narrows
                // the returned object reference.
                Sky.Privirex.ShopMgr __gen_ret = (Sky.Privirex.ShopMgr)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.ShopMgr));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Single self argument, single result converted to the in-app-purchase shop view type.
        /// </summary>
        public Sky.Privirex.IapShopView __Gen_Delegate_Imp222(object self)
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
                // The result is read at errFunc + 1, where pcall puts its first result in place of
                // the function.
                Sky.Privirex.IapShopView __gen_ret = (Sky.Privirex.IapShopView)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.IapShopView));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns a nullable enum, so the Lua result may map to either a value or null.
        /// </summary>
        public Sky.Privirex.ShopMgr.ProductEnum? __Gen_Delegate_Imp223(object self)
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
                // The typed Get overload for the nullable enum fills the out parameter; whether
                // nil maps to null is decided by the translator, not here.
                Sky.Privirex.ShopMgr.ProductEnum? __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Void call passing self and a nullable enum, apparently the setter side of the nullable
        /// getter above.
        /// </summary>
        public void __Gen_Delegate_Imp224(object self, Sky.Privirex.ShopMgr.ProductEnum? value)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
                // The nullable enum goes through the typed Push overload, which takes care of both
                // the value case and the null case.
                translator.Push(L, value);
                
                // Two arguments, zero results; a failed call is reported before the stack is cut.
                int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                
            }
        }
        
        /// <summary>
        /// Single self argument, result converted to the match manager type.
        /// </summary>
        public Sky.Privirex.MatchMgr __Gen_Delegate_Imp225(object self)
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
                Sky.Privirex.MatchMgr __gen_ret = (Sky.Privirex.MatchMgr)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.MatchMgr));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Single self argument, result converted to the match view type.
        /// </summary>
        public Sky.Privirex.MatchView __Gen_Delegate_Imp226(object self)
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
                Sky.Privirex.MatchView __gen_ret = (Sky.Privirex.MatchView)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.MatchView));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns a nested enum, read with the typed Get like the other enum results.
        /// </summary>
        public Sky.Privirex.MatchCtrl.MatchStateEnum __Gen_Delegate_Imp227(object self)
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
                // The out parameter receives the converted enum from errFunc + 1 before settop
                // removes that slot.
                Sky.Privirex.MatchCtrl.MatchStateEnum __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Void call passing self and an enum state; pairs with the enum getter above.
        /// </summary>
        public void __Gen_Delegate_Imp228(object self, Sky.Privirex.MatchCtrl.MatchStateEnum State)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
                // The enum is pushed with the typed Push overload after self, so the Lua function
                // sees it as its second parameter.
                translator.Push(L, State);
                
                // Argument count 2 matches the two values pushed after the function; 0 results are
                // requested.
                int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                
            }
        }
        
        /// <summary>
        /// Single self argument, result converted to the phrase manager type.
        /// </summary>
        public Sky.Privirex.PhraseMgr __Gen_Delegate_Imp229(object self)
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
                Sky.Privirex.PhraseMgr __gen_ret = (Sky.Privirex.PhraseMgr)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.PhraseMgr));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Single self argument, result converted to the phrase view type.
        /// </summary>
        public Sky.Privirex.PhraseView __Gen_Delegate_Imp230(object self)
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
                Sky.Privirex.PhraseView __gen_ret = (Sky.Privirex.PhraseView)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.PhraseView));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Single self argument, result converted to the prop pack manager type.
        /// </summary>
        public Sky.Privirex.PropPackMgr __Gen_Delegate_Imp231(object self)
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
                Sky.Privirex.PropPackMgr __gen_ret = (Sky.Privirex.PropPackMgr)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.PropPackMgr));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Single self argument, result converted to the prop pack view type.
        /// </summary>
        public Sky.Privirex.PropPackView __Gen_Delegate_Imp232(object self)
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
                Sky.Privirex.PropPackView __gen_ret = (Sky.Privirex.PropPackView)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.PropPackView));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Single self argument, result converted to the prop ready view type.
        /// </summary>
        public Sky.Privirex.PropReadyView __Gen_Delegate_Imp233(object self)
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
                Sky.Privirex.PropReadyView __gen_ret = (Sky.Privirex.PropReadyView)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.PropReadyView));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Single self argument, result converted to the prop ready manager type.
        /// </summary>
        public Sky.Privirex.PropReadyMgr __Gen_Delegate_Imp234(object self)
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
                Sky.Privirex.PropReadyMgr __gen_ret = (Sky.Privirex.PropReadyMgr)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.PropReadyMgr));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Single self argument, result converted to the ready-fight manager type.
        /// </summary>
        public Sky.Privirex.ReadyFightMgr __Gen_Delegate_Imp235(object self)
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
                Sky.Privirex.ReadyFightMgr __gen_ret = (Sky.Privirex.ReadyFightMgr)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.ReadyFightMgr));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Single self argument, result converted to the ready-fight view type.
        /// </summary>
        public Sky.Privirex.ReadyFightView __Gen_Delegate_Imp236(object self)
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
                Sky.Privirex.ReadyFightView __gen_ret = (Sky.Privirex.ReadyFightView)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.ReadyFightView));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Single self argument, result converted to the room choose manager type.
        /// </summary>
        public Sky.Privirex.RoomChooseMgr __Gen_Delegate_Imp237(object self)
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
                Sky.Privirex.RoomChooseMgr __gen_ret = (Sky.Privirex.RoomChooseMgr)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.RoomChooseMgr));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Single self argument, result converted to the room choose view type.
        /// </summary>
        public Sky.Privirex.RoomChooseView __Gen_Delegate_Imp238(object self)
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
                Sky.Privirex.RoomChooseView __gen_ret = (Sky.Privirex.RoomChooseView)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.RoomChooseView));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Zero-argument call returning the shop view type; only the function sits above the
        /// handler when pcall runs.
        /// </summary>
        public Sky.Privirex.ShopView __Gen_Delegate_Imp239()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                
                
                // With 0 arguments, pcall consumes just the function slot and puts the one result
                // there.
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.ShopView __gen_ret = (Sky.Privirex.ShopView)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.ShopView));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Unlike the zero-argument shop view method above, this one passes self as its single
        /// argument.
        /// </summary>
        public Sky.Privirex.SocialView __Gen_Delegate_Imp240(object self)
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
                Sky.Privirex.SocialView __gen_ret = (Sky.Privirex.SocialView)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.SocialView));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Single self argument, result converted to the find-friend view type.
        /// </summary>
        public Sky.Privirex.Social_FindFriendView __Gen_Delegate_Imp241(object self)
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
                Sky.Privirex.Social_FindFriendView __gen_ret = (Sky.Privirex.Social_FindFriendView)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.Social_FindFriendView));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Single self argument, result converted to the friend system type.
        /// </summary>
        public Sky.Privirex.FriendSys __Gen_Delegate_Imp242(object self)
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
                Sky.Privirex.FriendSys __gen_ret = (Sky.Privirex.FriendSys)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.FriendSys));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Single self argument, result converted to the friends view type.
        /// </summary>
        public Sky.Privirex.Social_FriendsView __Gen_Delegate_Imp243(object self)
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
                Sky.Privirex.Social_FriendsView __gen_ret = (Sky.Privirex.Social_FriendsView)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.Social_FriendsView));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes self and an int index, and returns one message object converted through
        /// GetObject.
        /// </summary>
        public com.melretra.yangyang.protobuf.Friend __Gen_Delegate_Imp244(object self, int realIndex)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
                // The int goes through xlua_pushinteger, the raw integer pusher, so it reaches Lua
                // as an integer and not as a boxed object.
                LuaAPI.xlua_pushinteger(L, realIndex);
                
                // Two arguments and one result: with a handler at 6, the function is at 7, self at
                // 8 and realIndex at 9, and the result replaces the function at 7.
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The returned value is cast to the message type; the cast fails if the converted
                // object is of another type.
                com.melretra.yangyang.protobuf.Friend __gen_ret = (com.melretra.yangyang.protobuf.Friend)translator.GetObject(L, errFunc + 1, typeof(com.melretra.yangyang.protobuf.Friend));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Single self argument, result converted to the recent chat view type.
        /// </summary>
        public Sky.Privirex.Social_RecentChatView __Gen_Delegate_Imp245(object self)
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
                Sky.Privirex.Social_RecentChatView __gen_ret = (Sky.Privirex.Social_RecentChatView)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.Social_RecentChatView));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Zero-argument call returning the fashion shop view type, using the same handler, call,
        /// read and reset sequence as every other method.
        /// </summary>
        public Sky.Privirex.ShopFashionView __Gen_Delegate_Imp246()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                
                
                // Zero arguments, one result; an error status leads to the throw below before
                // anything is read.
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.ShopFashionView __gen_ret = (Sky.Privirex.ShopFashionView)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.ShopFashionView));
                // Cuts the stack back to its height on entry, dropping the handler and the result
                // that has already been converted.
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
    }
}
