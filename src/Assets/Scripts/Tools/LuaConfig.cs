/*
 * Lets C# code call a Lua function through a DelegateBridge, with one method per call signature.
 * Every method locks the shared Lua environment, pushes the error handler found by errorFuncRef,
 * then the Lua function found by luaReference, then its arguments, and makes a protected call. On
 * failure it raises a C# exception through luaEnv. On success it reads at most one return value,
 * converts it to the declared C# type, and cuts the stack back to its height before the handler
 * was pushed. The methods differ only in their argument and result types and in how each value is
 * pushed or read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Sky.Privirex;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the Lua function with self as its only argument and converts the single return
        /// value to List&lt;tbl_email_info_Item&gt;. The stack layout matches the methods below. If
        /// the stack held 3 values on entry, the handler lands at index 4 (errFunc), the function
        /// at 5 and self at 6. After the call, the one result replaces the function and its
        /// argument at index 5, which is errFunc + 1.
        /// </summary>
        public List<tbl_email_info_Item> __Gen_Delegate_Imp37(object self)
        {
            // The Lua state is one stack shared by every caller. Holding luaEnvLock across the
            // push, call, read and reset stops another thread from pushing or popping between
            // these steps, which would shift every index computed from errFunc.
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                // load_error_func pushes the handler stored under errorFuncRef and returns its
                // stack index. Every later index in this method is counted from that value, so
                // this step must come before the function and its arguments are pushed.
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                // The function must be on the stack before its arguments, because lua_pcall
                // expects the callee directly below the nargs values it is told about.
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                // Protected call with 1 argument and 1 requested result. Lua adjusts the returns
                // to exactly one value, padding with nil if the function returns nothing and
                // dropping any extras. errFunc names the handler that runs on a Lua error before
                // pcall returns.
                int error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (error != 0)
                {
                    // errFunc - 1 is the stack height from before this method pushed anything.
                    // luaEnv builds the exception from the error value on top and resets the stack
                    // to that height before throwing, so the lua_settop below is not reached on
                    // this path.
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                // The single result sits at errFunc + 1, the slot the function occupied. It must
                // be read here, because the lua_settop on the next line discards it.
                List<tbl_email_info_Item> result = (List<tbl_email_info_Item>)translator.GetObject(L, errFunc + 1, typeof(List<tbl_email_info_Item>));
                // Setting the top to errFunc - 1 removes the handler and the result together,
                // leaving the stack exactly as it was on entry.
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Three arguments and no result. With nresults 0, Lua discards anything the function
        /// returns, so after the call only the handler remains above the entry height.
        /// </summary>
        public void __Gen_Delegate_Imp38(object self, object txt, object parent)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, txt);
                translator.PushAny(L, parent);
                // nargs must equal the number of values pushed after the function, here self, txt
                // and parent. A smaller count would make Lua treat the function or an argument as
                // the callee.
                int error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Same stack layout as the list getter above. The only difference is that the single
        /// result is converted to IEnumerator instead of a list.
        /// </summary>
        public IEnumerator __Gen_Delegate_Imp39(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                int error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                IEnumerator result = (IEnumerator)translator.GetObject(L, errFunc + 1, typeof(IEnumerator));
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Unlike the object-typed variants, self is a FlyLblStack.FlyLblInfo here. It is pushed
        /// through translator.Push, while txt and parent still go through PushAny.
        /// </summary>
        public void __Gen_Delegate_Imp40(FlyLblStack.FlyLblInfo self, object txt, object parent)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                // The (object) cast picks the translator's object overload of Push for the
                // FlyLblInfo argument.
                translator.Push(L, (object)self);
                translator.PushAny(L, txt);
                translator.PushAny(L, parent);
                int error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Passes self and a FriendStateType value and reads back an integer.
        /// </summary>
        public int __Gen_Delegate_Imp41(object self, yangyang.Type.FriendStateType state)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                // The enum value is cast to object and handed to Push, so it reaches Lua through
                // the translator rather than as a raw Lua number.
                translator.Push(L, (object)state);
                int error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                // xlua_tointeger reads the value at errFunc + 1 as an integer. Under Lua's
                // conversion rules, a nil or non-numeric return gives 0, so 0 cannot be told apart
                // from a missing result.
                int result = LuaAPI.xlua_tointeger(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Two 64-bit ids follow self, so nargs is 3, and the integer result is read as in the
        /// method above.
        /// </summary>
        public int __Gen_Delegate_Imp42(object self, long userid_x, long userid_y)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                // lua_pushint64 keeps the full 64-bit value. An id such as 9007199254740993 (2^53
                // + 1), which a double cannot hold exactly, therefore reaches Lua unchanged.
                LuaAPI.lua_pushint64(L, userid_x);
                LuaAPI.lua_pushint64(L, userid_y);
                int error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                int result = LuaAPI.xlua_tointeger(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Takes self and converts the single result to a dictionary keyed by long, using the same
        /// GetObject-and-cast pattern as the list getters.
        /// </summary>
        public Dictionary<long, com.melretra.yangyang.protobuf.Friend> __Gen_Delegate_Imp43(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                int error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                // The long name of the protobuf Friend type appears three times: in the declared
                // result type, the cast and the typeof. All three must change together if that
                // type moves.
                Dictionary<long, com.melretra.yangyang.protobuf.Friend> result = (Dictionary<long, com.melretra.yangyang.protobuf.Friend>)translator.GetObject(L, errFunc + 1, typeof(Dictionary<long, com.melretra.yangyang.protobuf.Friend>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Returns the Lua result as a List&lt;long&gt;, with the same layout as the other
        /// single-argument getters.
        /// </summary>
        public List<long> __Gen_Delegate_Imp44(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                int error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                List<long> result = (List<long>)translator.GetObject(L, errFunc + 1, typeof(List<long>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Takes no self and no arguments. nargs is 0, so the function sits alone above the
        /// handler, and its one result replaces it at errFunc + 1.
        /// </summary>
        public FriendSys __Gen_Delegate_Imp45()
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                int error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                FriendSys result = (FriendSys)translator.GetObject(L, errFunc + 1, typeof(FriendSys));
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Each id becomes its own Lua argument rather than one table. For userid {7, 8, 9}, the
        /// stack gets self, 7, 8, 9, and pcall is told 1 + 3 = 4 arguments.
        /// </summary>
        public void __Gen_Delegate_Imp46(object self, long[] userid)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                // An empty array skips this loop and calls the function with self alone. A null
                // array throws NullReferenceException here at userid.Length.
                for (int i = 0; i < userid.Length; i++)
                {
                    LuaAPI.lua_pushint64(L, userid[i]);
                }
                // The argument count is computed from the same Length the loop used, so the pushed
                // values and nargs always match.
                int error = LuaAPI.lua_pcall(L, 1 + userid.Length, 0, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Pushes arguments the same way as the variable-length method above, but asks for one
        /// result and reads it as a bool.
        /// </summary>
        public bool __Gen_Delegate_Imp47(object self, long[] userid)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                for (int i = 0; i < userid.Length; i++)
                {
                    LuaAPI.lua_pushint64(L, userid[i]);
                }
                int error = LuaAPI.lua_pcall(L, 1 + userid.Length, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                // lua_toboolean follows Lua truth rules: only nil and false give false. A return
                // of 0 or an empty string still yields true, and a function that returns nothing
                // is padded with nil and yields false.
                bool result = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Passes self, a 64-bit id and an int, and reads one boolean result under the same truth
        /// rules as above.
        /// </summary>
        public bool __Gen_Delegate_Imp48(object self, long userid, int RelationshipType)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.lua_pushint64(L, userid);
                // xlua_pushinteger pushes the int as a Lua integer. Unlike the id before it, this
                // value needs no 64-bit push because it is a 32-bit int.
                LuaAPI.xlua_pushinteger(L, RelationshipType);
                int error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                bool result = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Three arguments and no result. The keyword goes through PushAny, and the SearchType enum
        /// goes through the object overload of Push.
        /// </summary>
        public void __Gen_Delegate_Imp49(object self, object keyword, yangyang.Type.SearchType type)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, keyword);
                translator.Push(L, (object)type);
                int error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Passes self, an enum and an untyped userIds value. The untyped value is pushed with
        /// PushAny, so the translator chooses its Lua form from the runtime type.
        /// </summary>
        public bool __Gen_Delegate_Imp50(object self, yangyang.Type.FriendRelationshipType type, object userIds)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.Push(L, (object)type);
                translator.PushAny(L, userIds);
                int error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                bool result = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Six arguments in fixed order: self, type, head, end, isFriend, keyword. This order
        /// matches nargs 6, and reordering the pushes changes which Lua parameter receives which
        /// value.
        /// </summary>
        public bool __Gen_Delegate_Imp51(object self, yangyang.Type.FriendRelationshipType type, int head, int end, bool isFriend, object keyword)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.Push(L, (object)type);
                LuaAPI.xlua_pushinteger(L, head);
                LuaAPI.xlua_pushinteger(L, end);
                // lua_pushboolean pushes a real Lua boolean, so on the Lua side false tests as
                // false rather than as the truthy number 0.
                LuaAPI.lua_pushboolean(L, isFriend);
                translator.PushAny(L, keyword);
                // Requests one result, which is read below with lua_toboolean and the Lua truth
                // rules described above.
                int error = LuaAPI.lua_pcall(L, 6, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                bool result = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Converts the single result to sheepCard with GetObject and a cast, just as the other
        /// reference-typed getters do.
        /// </summary>
        public sheepCard __Gen_Delegate_Imp52(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                int error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                sheepCard result = (sheepCard)translator.GetObject(L, errFunc + 1, typeof(sheepCard));
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Returns the Lua result as a List&lt;sheepCard&gt;, following the single-argument getter
        /// layout.
        /// </summary>
        public List<sheepCard> __Gen_Delegate_Imp53(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                int error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                List<sheepCard> result = (List<sheepCard>)translator.GetObject(L, errFunc + 1, typeof(List<sheepCard>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Reads the result as HandSheepStates through the translator's typed Get rather than
        /// GetObject.
        /// </summary>
        public HandSheepStates __Gen_Delegate_Imp54(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                int error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                HandSheepStates result;
                // Get<T> with an out parameter converts the value at errFunc + 1 straight into
                // HandSheepStates, skipping the object-and-cast step used by the reference-typed
                // getters.
                translator.Get<HandSheepStates>(L, errFunc + 1, out result);
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Mirrors the getter above. It pushes self and a HandSheepStates value and discards any
        /// return.
        /// </summary>
        public void __Gen_Delegate_Imp55(object self, HandSheepStates value)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                // The (object) cast selects the object overload of Push for the HandSheepStates
                // value, as in the other typed pushes.
                translator.Push(L, (object)value);
                int error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// The Lua function returns something that is handed back to C# as a callable
        /// Action&lt;int, string&gt;.
        /// </summary>
        public Action<int, string> __Gen_Delegate_Imp56(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                int error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                // GetDelegate turns the value at errFunc + 1 into an Action<int, string>. It has
                // to run before lua_settop clears that slot.
                Action<int, string> result = translator.GetDelegate<Action<int, string>>(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Takes no arguments and returns one InviteSys object. The layout is the same as the other
        /// zero-argument getters, with the result at errFunc + 1.
        /// </summary>
        public InviteSys __Gen_Delegate_Imp57()
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                int error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                InviteSys result = (InviteSys)translator.GetObject(L, errFunc + 1, typeof(InviteSys));
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Passes self, a 64-bit id and a HandleMsg enum, in that order, and asks for no result.
        /// </summary>
        public void __Gen_Delegate_Imp58(object self, long userid, yangyang.Type.HandleMsg type)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                // The id is pushed as int64 so its full range survives, while the enum after it
                // goes through the translator.
                LuaAPI.lua_pushint64(L, userid);
                translator.Push(L, (object)type);
                int error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Converts the single result to awards_Props by GetObject and cast.
        /// </summary>
        public awards_Props __Gen_Delegate_Imp59(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                int error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                awards_Props result = (awards_Props)translator.GetObject(L, errFunc + 1, typeof(awards_Props));
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Reads LimitShopItem through typed Get with an out parameter, in the same way as
        /// HandSheepStates above.
        /// </summary>
        public LimitShopItem __Gen_Delegate_Imp60(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                int error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                LimitShopItem result;
                translator.Get<LimitShopItem>(L, errFunc + 1, out result);
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Pushes self and a LimitShopItem value, with nargs 2 and nresults 0, so any return value
        /// is dropped.
        /// </summary>
        public void __Gen_Delegate_Imp61(object self, LimitShopItem value)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.Push(L, (object)value);
                int error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Converts the single result to shopItemUnion by GetObject and cast.
        /// </summary>
        public shopItemUnion __Gen_Delegate_Imp62(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                int error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                shopItemUnion result = (shopItemUnion)translator.GetObject(L, errFunc + 1, typeof(shopItemUnion));
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Four arguments: self and c through PushAny, limit through the object overload of Push,
        /// and a boolean. The single result is read with lua_toboolean.
        /// </summary>
        public bool __Gen_Delegate_Imp63(object self, object c, LimitShopItem limit, bool isGlassExchange)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, c);
                translator.Push(L, (object)limit);
                LuaAPI.lua_pushboolean(L, isGlassExchange);
                // nargs 4 counts self, c, limit and isGlassExchange. Adding a parameter means
                // pushing it and raising this count together.
                int error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                bool result = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Takes no arguments and returns a UIAnimationManager, read from errFunc + 1 like the
        /// other zero-argument getters.
        /// </summary>
        public UIAnimationManager __Gen_Delegate_Imp64()
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                int error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                UIAnimationManager result = (UIAnimationManager)translator.GetObject(L, errFunc + 1, typeof(UIAnimationManager));
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Five arguments: self, the UIAnimationName enum, a 64-bit user id, a boolean and a
        /// callback. The callback goes through PushAny, so the translator decides how it appears in
        /// Lua.
        /// </summary>
        public void __Gen_Delegate_Imp65(object self, UIAnimationName type, long tagUserId, bool forward, object callFun)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.Push(L, (object)type);
                LuaAPI.lua_pushint64(L, tagUserId);
                LuaAPI.lua_pushboolean(L, forward);
                translator.PushAny(L, callFun);
                // nargs 5 matches the five pushes after the function, and nresults 0 discards
                // whatever the callee returns.
                int error = LuaAPI.lua_pcall(L, 5, 0, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// The same as the method above without the animation enum, so nargs drops to 4.
        /// </summary>
        public void __Gen_Delegate_Imp66(object self, long tagUserId, bool forward, object callFun)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.lua_pushint64(L, tagUserId);
                LuaAPI.lua_pushboolean(L, forward);
                translator.PushAny(L, callFun);
                int error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Passes self, a card object, a float angle and a callback, and asks for no result.
        /// </summary>
        public void __Gen_Delegate_Imp67(object self, object cardCtrl, float euler, object callback)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, cardCtrl);
                // lua_pushnumber takes a double, so euler is widened. 90.5f arrives exactly, while
                // 0.1f arrives as its float value 0.100000001490116..., not as 0.1.
                LuaAPI.lua_pushnumber(L, euler);
                translator.PushAny(L, callback);
                int error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Takes no arguments and returns a WorldChatMgr, following the zero-argument getter
        /// layout.
        /// </summary>
        public WorldChatMgr __Gen_Delegate_Imp68()
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                int error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                WorldChatMgr result = (WorldChatMgr)translator.GetObject(L, errFunc + 1, typeof(WorldChatMgr));
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// The first argument is named left rather than self. Both values are pushed with PushAny,
        /// and the integer result is read as in the other int-returning methods, so a nil return
        /// gives 0.
        /// </summary>
        public int __Gen_Delegate_Imp69(object left, object right)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, left);
                translator.PushAny(L, right);
                int error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                int result = LuaAPI.xlua_tointeger(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Takes no arguments and returns a WorldChatView from errFunc + 1.
        /// </summary>
        public WorldChatView __Gen_Delegate_Imp70()
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                int error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                WorldChatView result = (WorldChatView)translator.GetObject(L, errFunc + 1, typeof(WorldChatView));
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Converts the single result to the protobuf Friend type named in full, the same type held
        /// as values in the dictionary getter above.
        /// </summary>
        public com.melretra.yangyang.protobuf.Friend __Gen_Delegate_Imp71(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                int error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                com.melretra.yangyang.protobuf.Friend result = (com.melretra.yangyang.protobuf.Friend)translator.GetObject(L, errFunc + 1, typeof(com.melretra.yangyang.protobuf.Friend));
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Converts the single result to UIScrollView. Like every method here, it reads the value
        /// before resetting the stack to errFunc - 1.
        /// </summary>
        public UIScrollView __Gen_Delegate_Imp72(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                int error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                UIScrollView result = (UIScrollView)translator.GetObject(L, errFunc + 1, typeof(UIScrollView));
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }
    }
}
