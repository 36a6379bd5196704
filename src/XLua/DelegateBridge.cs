/*
 * Each method calls one Lua function, held in the registry under luaReference, through a fixed C#
 * signature. It takes luaEnv.luaEnvLock, pushes the error handler from errorFuncRef, then the
 * function, then the arguments in parameter order. It then runs lua_pcall and converts the single
 * result, if there is one, to the declared return type. The methods share the inherited luaEnv,
 * luaReference and errorFuncRef and keep no state of their own between calls. On success each one
 * returns the Lua stack to its entry height with lua_settop; on a Lua error it passes that same
 * height to ThrowExceptionFromError instead.
 */
namespace XLua
{
    /// <summary>
    /// Every method uses this instance's luaReference, so two bridges calling the same method run
    /// whatever Lua functions their own references hold. Which method fits depends only on the
    /// argument and return types it converts.
    /// </summary>
    public class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Takes no arguments and asks Lua for exactly one result, read back as a
        /// ChangeNameViewHandler. Trace with an entry stack height of h: the handler lands at h+1
        /// (errFunc) and the function at h+2. After the call the result sits at h+2, which is
        /// errFunc + 1, and settop(h) removes both the result and the handler.
        /// </summary>
        public Sky.Privirex.ChangeNameViewHandler __Gen_Delegate_Imp247()
        {
            // All bridges of this environment share the raw Lua state, so the push, call and pop
            // sequence must not interleave with another thread's. The lock is held across the
            // whole sequence, including the conversion of the result.
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                // load_error_func pushes the handler stored under errorFuncRef and returns its
                // stack index. That index goes to lua_pcall so Lua runs the handler on error, and
                // errFunc - 1 is the stack height as it was on entry.
                int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;

                // The function must go above the handler and below any arguments, because
                // lua_pcall expects the function directly under its arguments. Reading the result
                // at errFunc + 1 also depends on the function sitting right above the handler.
                XLua.LuaDLL.Lua.lua_getref(L, luaReference);

                // With nresults 1, Lua pads a missing return value with nil and drops any extra
                // ones, so on success exactly one value sits at errFunc + 1.
                int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);

                // A non-zero status means the Lua call failed. The method then leaves through
                // ThrowExceptionFromError, handing it the entry height, and never reads a result.
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Conversion must happen before lua_settop, which discards the slot the result
                // lives in. GetObject turns the Lua value into the requested type, and the cast
                // gives it the declared static type.
                Sky.Privirex.ChangeNameViewHandler __gen_ret = (Sky.Privirex.ChangeNameViewHandler)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.ChangeNameViewHandler));
                // Lowering the top to errFunc - 1 removes both the result and the error handler.
                // Without this, every call would leave two values behind on the shared stack.
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);

                return __gen_ret;
            }
        }

        /// <summary>
        /// Same zero-argument, one-result sequence as the view-handler method above. Only the type
        /// handed to GetObject and the cast differ, and the two must name the same type.
        /// </summary>
        public Sky.Privirex.ChestLevelChangeHandler __Gen_Delegate_Imp248()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;

                XLua.LuaDLL.Lua.lua_getref(L, luaReference);

                int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);

                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.ChestLevelChangeHandler __gen_ret = (Sky.Privirex.ChestLevelChangeHandler)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.ChestLevelChangeHandler));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);

                return __gen_ret;
            }
        }

        /// <summary>
        /// Pushes self as the only argument, so the Lua function receives it as its first
        /// parameter, and reads back one ChestCtrl.
        /// </summary>
        public Sky.Privirex.ChestCtrl __Gen_Delegate_Imp249(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;

                XLua.LuaDLL.Lua.lua_getref(L, luaReference);

                // The parameter is typed object, so PushAny chooses the Lua representation from
                // the runtime type of self.
                translator.PushAny(L, self);

                // nargs is 1 because only self was pushed above the function. With entry height h,
                // the function is at h+2 and self at h+3. After the call, the single result
                // replaces both at h+2.
                int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);

                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.ChestCtrl __gen_ret = (Sky.Privirex.ChestCtrl)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.ChestCtrl));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);

                return __gen_ret;
            }
        }

        /// <summary>
        /// Zero-argument, one-result call whose value is converted to DetailInfoHandler before the
        /// stack is cut back.
        /// </summary>
        public Sky.Privirex.DetailInfoHandler __Gen_Delegate_Imp250()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;

                XLua.LuaDLL.Lua.lua_getref(L, luaReference);

                int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);

                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.DetailInfoHandler __gen_ret = (Sky.Privirex.DetailInfoHandler)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.DetailInfoHandler));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);

                return __gen_ret;
            }
        }

        /// <summary>
        /// One-argument call with self, converted to UIPlayTween. The argument and result handling
        /// match the ChestCtrl method.
        /// </summary>
        public UIPlayTween __Gen_Delegate_Imp251(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;

                XLua.LuaDLL.Lua.lua_getref(L, luaReference);

                translator.PushAny(L, self);

                int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);

                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                UIPlayTween __gen_ret = (UIPlayTween)translator.GetObject(L, errFunc + 1, typeof(UIPlayTween));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);

                return __gen_ret;
            }
        }

        /// <summary>
        /// The closed generic type StateMachine&lt;OverStates&gt; is passed to GetObject, so the
        /// translator converts to that exact instantiation. The cast repeats the same type.
        /// </summary>
        public MonsterLove.StateMachine.StateMachine<Sky.Privirex.OverStates> __Gen_Delegate_Imp252(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;

                XLua.LuaDLL.Lua.lua_getref(L, luaReference);

                translator.PushAny(L, self);

                int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);

                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                MonsterLove.StateMachine.StateMachine<Sky.Privirex.OverStates> __gen_ret = (MonsterLove.StateMachine.StateMachine<Sky.Privirex.OverStates>)translator.GetObject(L, errFunc + 1, typeof(MonsterLove.StateMachine.StateMachine<Sky.Privirex.OverStates>));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);

                return __gen_ret;
            }
        }

        /// <summary>
        /// Four arguments and no result. self, spoils and list go through PushAny, and the int type
        /// goes straight onto the stack as a Lua integer.
        /// </summary>
        public void __Gen_Delegate_Imp253(object self, object spoils, object list, int type)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;

                XLua.LuaDLL.Lua.lua_getref(L, luaReference);

                translator.PushAny(L, self);

                translator.PushAny(L, spoils);

                translator.PushAny(L, list);

                // xlua_pushinteger pushes the int directly, without involving the translator.
                XLua.LuaDLL.Lua.xlua_pushinteger(L, type);

                // nargs 4 counts self, spoils, list and type. nresults 0 makes Lua discard
                // whatever the function returns, so after the call only the handler remains above
                // the entry height.
                int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);

                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // With no result to read, this only removes the error handler. It is still needed,
                // or the handler would pile up on the stack with each call.
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Two arguments, no result: self followed by an EndStates value.
        /// </summary>
        public void __Gen_Delegate_Imp254(object self, Sky.Privirex.EndStates type)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;

                XLua.LuaDLL.Lua.lua_getref(L, luaReference);

                translator.PushAny(L, self);

                // The enum goes through translator.Push rather than xlua_pushinteger, so its Lua
                // form is whatever the translator produces for this enum type.
                translator.Push(L, type);

                int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);

                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Reads the result as a Lua boolean and never touches the translator, which is why it does
        /// not fetch luaEnv.translator.
        /// </summary>
        public bool __Gen_Delegate_Imp255()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);

                XLua.LuaDLL.Lua.lua_getref(L, luaReference);

                int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);

                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // lua_toboolean follows Lua truthiness: nil and false give false, and any other
                // value gives true, including 0 and an empty string. A missing return also reads
                // as false, because nresults 1 pads it with nil.
                bool __gen_ret = XLua.LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);

                return __gen_ret;
            }
        }

        /// <summary>
        /// One-argument call with self, whose single result is converted to GameOver_VictoryData.
        /// </summary>
        public Sky.Privirex.GameOver_VictoryData __Gen_Delegate_Imp256(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;

                XLua.LuaDLL.Lua.lua_getref(L, luaReference);

                translator.PushAny(L, self);

                int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);

                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.GameOver_VictoryData __gen_ret = (Sky.Privirex.GameOver_VictoryData)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.GameOver_VictoryData));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);

                return __gen_ret;
            }
        }

        /// <summary>
        /// Three arguments and one result converted to IEnumerator: self, then the two ints as Lua
        /// integers.
        /// </summary>
        public System.Collections.IEnumerator __Gen_Delegate_Imp257(object self, int curSheepNum, int addSheepNum)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;

                XLua.LuaDLL.Lua.lua_getref(L, luaReference);

                translator.PushAny(L, self);

                XLua.LuaDLL.Lua.xlua_pushinteger(L, curSheepNum);

                XLua.LuaDLL.Lua.xlua_pushinteger(L, addSheepNum);

                // nargs 3 counts self, curSheepNum and addSheepNum. The push order is the order in
                // which the Lua function sees its parameters, so swapping the two integer pushes
                // would swap their meaning in Lua.
                int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);

                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);

                return __gen_ret;
            }
        }

        /// <summary>
        /// Zero-argument, one-result call converted to InfoCardHandler.
        /// </summary>
        public Sky.Privirex.InfoCardHandler __Gen_Delegate_Imp258()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;

                XLua.LuaDLL.Lua.lua_getref(L, luaReference);

                int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);

                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.InfoCardHandler __gen_ret = (Sky.Privirex.InfoCardHandler)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.InfoCardHandler));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);

                return __gen_ret;
            }
        }

        /// <summary>
        /// Zero-argument, one-result call converted to LevelChangeHandler.
        /// </summary>
        public Sky.Privirex.LevelChangeHandler __Gen_Delegate_Imp259()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;

                XLua.LuaDLL.Lua.lua_getref(L, luaReference);

                int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);

                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.LevelChangeHandler __gen_ret = (Sky.Privirex.LevelChangeHandler)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.LevelChangeHandler));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);

                return __gen_ret;
            }
        }

        /// <summary>
        /// Zero-argument, one-result call converted to LoadingHandler.
        /// </summary>
        public Sky.Privirex.LoadingHandler __Gen_Delegate_Imp260()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;

                XLua.LuaDLL.Lua.lua_getref(L, luaReference);

                int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);

                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.LoadingHandler __gen_ret = (Sky.Privirex.LoadingHandler)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.LoadingHandler));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);

                return __gen_ret;
            }
        }

        /// <summary>
        /// One-argument call with self, converted to LoadingTips.
        /// </summary>
        public Sky.Privirex.LoadingTips __Gen_Delegate_Imp261(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;

                XLua.LuaDLL.Lua.lua_getref(L, luaReference);

                translator.PushAny(L, self);

                int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);

                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.LoadingTips __gen_ret = (Sky.Privirex.LoadingTips)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.LoadingTips));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);

                return __gen_ret;
            }
        }

        /// <summary>
        /// Zero-argument, one-result call converted to ModelGudieHandler, keeping the type name
        /// exactly as declared.
        /// </summary>
        public Sky.Privirex.ModelGudieHandler __Gen_Delegate_Imp262()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;

                XLua.LuaDLL.Lua.lua_getref(L, luaReference);

                int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);

                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.ModelGudieHandler __gen_ret = (Sky.Privirex.ModelGudieHandler)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.ModelGudieHandler));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);

                return __gen_ret;
            }
        }

        /// <summary>
        /// Zero-argument, one-result call converted to NetLoadingHandler.
        /// </summary>
        public Sky.Privirex.NetLoadingHandler __Gen_Delegate_Imp263()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;

                XLua.LuaDLL.Lua.lua_getref(L, luaReference);

                int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);

                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.NetLoadingHandler __gen_ret = (Sky.Privirex.NetLoadingHandler)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.NetLoadingHandler));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);

                return __gen_ret;
            }
        }

        /// <summary>
        /// Three arguments and no result: self, the long fashionId and the int direction.
        /// </summary>
        public void __Gen_Delegate_Imp264(object self, long fashionId, int direction)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;

                XLua.LuaDLL.Lua.lua_getref(L, luaReference);

                translator.PushAny(L, self);

                // The long needs lua_pushint64 so all 64 bits reach Lua, because the int push used
                // for direction cannot take a value such as 5000000000.
                XLua.LuaDLL.Lua.lua_pushint64(L, fashionId);

                XLua.LuaDLL.Lua.xlua_pushinteger(L, direction);

                // nargs 3 matches the three pushes above the function. nresults 0 drops any return
                // value, so settop only has the handler to remove.
                int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);

                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Zero-argument, one-result call converted to PropBuyHandler.
        /// </summary>
        public Sky.Privirex.PropBuyHandler __Gen_Delegate_Imp265()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;

                XLua.LuaDLL.Lua.lua_getref(L, luaReference);

                int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);

                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.PropBuyHandler __gen_ret = (Sky.Privirex.PropBuyHandler)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.PropBuyHandler));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);

                return __gen_ret;
            }
        }

        /// <summary>
        /// One-argument call with self, converted to the PlayerMatchInfo message type through the
        /// same GetObject path as the other object results.
        /// </summary>
        public com.melretra.yangyang.protobuf.PlayerMatchInfo __Gen_Delegate_Imp266(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;

                XLua.LuaDLL.Lua.lua_getref(L, luaReference);

                translator.PushAny(L, self);

                int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);

                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                com.melretra.yangyang.protobuf.PlayerMatchInfo __gen_ret = (com.melretra.yangyang.protobuf.PlayerMatchInfo)translator.GetObject(L, errFunc + 1, typeof(com.melretra.yangyang.protobuf.PlayerMatchInfo));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);

                return __gen_ret;
            }
        }

        /// <summary>
        /// Zero-argument, one-result call converted to RankInfoHandler.
        /// </summary>
        public Sky.Privirex.RankInfoHandler __Gen_Delegate_Imp267()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;

                XLua.LuaDLL.Lua.lua_getref(L, luaReference);

                int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);

                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.RankInfoHandler __gen_ret = (Sky.Privirex.RankInfoHandler)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.RankInfoHandler));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);

                return __gen_ret;
            }
        }

        /// <summary>
        /// Zero-argument, one-result call converted to RenewHandler.
        /// </summary>
        public Sky.Privirex.RenewHandler __Gen_Delegate_Imp268()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;

                XLua.LuaDLL.Lua.lua_getref(L, luaReference);

                int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);

                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.RenewHandler __gen_ret = (Sky.Privirex.RenewHandler)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.RenewHandler));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);

                return __gen_ret;
            }
        }

        /// <summary>
        /// Zero-argument, one-result call converted to RuleHandler.
        /// </summary>
        public Sky.Privirex.RuleHandler __Gen_Delegate_Imp269()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;

                XLua.LuaDLL.Lua.lua_getref(L, luaReference);

                int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);

                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.RuleHandler __gen_ret = (Sky.Privirex.RuleHandler)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.RuleHandler));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);

                return __gen_ret;
            }
        }

        /// <summary>
        /// Four arguments and no result: self and three Vector3 positions in the order from, to,
        /// movePos.
        /// </summary>
        public void __Gen_Delegate_Imp270(object self, UnityEngine.Vector3 from, UnityEngine.Vector3 to, UnityEngine.Vector3 movePos)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;

                XLua.LuaDLL.Lua.lua_getref(L, luaReference);

                translator.PushAny(L, self);

                // Each Vector3 uses the translator's Vector3-specific push rather than PushAny,
                // one call per position.
                translator.PushUnityEngineVector3(L, from);

                translator.PushUnityEngineVector3(L, to);

                translator.PushUnityEngineVector3(L, movePos);

                // nargs 4 is self plus the three vectors. Adding a parameter means adding both a
                // push and one to this count, or Lua would treat a pushed value as the function.
                int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);

                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Eight arguments and no result, mixing PushAny, integer, Vector3 and boolean pushes in
        /// parameter order.
        /// </summary>
        public void __Gen_Delegate_Imp271(object self, int score, UnityEngine.Vector3 worldPosition, int teamId, int doubleHit, int direct, bool isCombo, bool isAdd)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;

                XLua.LuaDLL.Lua.lua_getref(L, luaReference);

                translator.PushAny(L, self);

                XLua.LuaDLL.Lua.xlua_pushinteger(L, score);

                translator.PushUnityEngineVector3(L, worldPosition);

                XLua.LuaDLL.Lua.xlua_pushinteger(L, teamId);

                XLua.LuaDLL.Lua.xlua_pushinteger(L, doubleHit);

                XLua.LuaDLL.Lua.xlua_pushinteger(L, direct);

                // Both bools go through lua_pushboolean, so Lua receives true and false rather
                // than numbers.
                XLua.LuaDLL.Lua.lua_pushboolean(L, isCombo);

                XLua.LuaDLL.Lua.lua_pushboolean(L, isAdd);

                // 8 is self plus seven parameters. With entry height h, the handler is at h+1, the
                // function at h+2 and the arguments run from h+3 to h+10. After the call,
                // settop(h) removes the handler left behind.
                int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 8, 0, errFunc);

                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Five arguments and one result converted to IEnumerator: self, scoreObj, then three
        /// floats.
        /// </summary>
        public System.Collections.IEnumerator __Gen_Delegate_Imp272(object self, object scoreObj, float speed_x, float speed_y, float line)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;

                XLua.LuaDLL.Lua.lua_getref(L, luaReference);

                translator.PushAny(L, self);

                translator.PushAny(L, scoreObj);

                // lua_pushnumber takes the float widened to a double, so each of speed_x, speed_y
                // and line reaches Lua as a Lua number.
                XLua.LuaDLL.Lua.lua_pushnumber(L, speed_x);

                XLua.LuaDLL.Lua.lua_pushnumber(L, speed_y);

                XLua.LuaDLL.Lua.lua_pushnumber(L, line);

                // nargs 5 counts self, scoreObj and the three floats, and nresults 1 places the
                // enumerator at errFunc + 1.
                int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 5, 1, errFunc);

                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);

                return __gen_ret;
            }
        }

        /// <summary>
        /// Zero-argument, one-result call converted to SeasonChangeHandler.
        /// </summary>
        public Sky.Privirex.SeasonChangeHandler __Gen_Delegate_Imp273()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;

                XLua.LuaDLL.Lua.lua_getref(L, luaReference);

                int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);

                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.SeasonChangeHandler __gen_ret = (Sky.Privirex.SeasonChangeHandler)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.SeasonChangeHandler));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);

                return __gen_ret;
            }
        }

        /// <summary>
        /// Zero-argument, one-result call converted to SeasonDataHandler.
        /// </summary>
        public Sky.Privirex.SeasonDataHandler __Gen_Delegate_Imp274()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;

                XLua.LuaDLL.Lua.lua_getref(L, luaReference);

                int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);

                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.SeasonDataHandler __gen_ret = (Sky.Privirex.SeasonDataHandler)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.SeasonDataHandler));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);

                return __gen_ret;
            }
        }

        /// <summary>
        /// Zero-argument, one-result call converted to SeasonRewardHandler.
        /// </summary>
        public Sky.Privirex.SeasonRewardHandler __Gen_Delegate_Imp275()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;

                XLua.LuaDLL.Lua.lua_getref(L, luaReference);

                int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);

                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.SeasonRewardHandler __gen_ret = (Sky.Privirex.SeasonRewardHandler)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.SeasonRewardHandler));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);

                return __gen_ret;
            }
        }

        /// <summary>
        /// Zero-argument, one-result call converted to SeasonRuleHandler.
        /// </summary>
        public Sky.Privirex.SeasonRuleHandler __Gen_Delegate_Imp276()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;

                XLua.LuaDLL.Lua.lua_getref(L, luaReference);

                int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);

                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.SeasonRuleHandler __gen_ret = (Sky.Privirex.SeasonRuleHandler)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.SeasonRuleHandler));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);

                return __gen_ret;
            }
        }

        /// <summary>
        /// Zero-argument, one-result call converted to SettingHandler.
        /// </summary>
        public Sky.Privirex.SettingHandler __Gen_Delegate_Imp277()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;

                XLua.LuaDLL.Lua.lua_getref(L, luaReference);

                int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);

                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.SettingHandler __gen_ret = (Sky.Privirex.SettingHandler)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.SettingHandler));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);

                return __gen_ret;
            }
        }

        /// <summary>
        /// One-argument call with self, converted to ShopCtrl.
        /// </summary>
        public Sky.Privirex.ShopCtrl __Gen_Delegate_Imp278(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;

                XLua.LuaDLL.Lua.lua_getref(L, luaReference);

                translator.PushAny(L, self);

                int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);

                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.ShopCtrl __gen_ret = (Sky.Privirex.ShopCtrl)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.ShopCtrl));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);

                return __gen_ret;
            }
        }

        /// <summary>
        /// Zero-argument, one-result call converted to SurrenderHandler.
        /// </summary>
        public Sky.Privirex.SurrenderHandler __Gen_Delegate_Imp279()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;

                XLua.LuaDLL.Lua.lua_getref(L, luaReference);

                int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);

                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.SurrenderHandler __gen_ret = (Sky.Privirex.SurrenderHandler)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.SurrenderHandler));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);

                return __gen_ret;
            }
        }

        /// <summary>
        /// Two arguments, no result: self and a Userinfo_type value, pushed the same way as the
        /// EndStates method.
        /// </summary>
        public void __Gen_Delegate_Imp280(object self, Sky.Privirex.Userinfo_type type)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;

                XLua.LuaDLL.Lua.lua_getref(L, luaReference);

                translator.PushAny(L, self);

                // translator.Push decides the Lua form of this enum, just as it does for
                // EndStates.
                translator.Push(L, type);

                int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);

                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Zero-argument, one-result call converted to UserInfoViewHandler. The stack is restored
        /// to its entry height before returning, as in every other method here.
        /// </summary>
        public Sky.Privirex.UserInfoViewHandler __Gen_Delegate_Imp281()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;

                XLua.LuaDLL.Lua.lua_getref(L, luaReference);

                int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);

                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.UserInfoViewHandler __gen_ret = (Sky.Privirex.UserInfoViewHandler)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.UserInfoViewHandler));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);

                return __gen_ret;
            }
        }

    }
}
