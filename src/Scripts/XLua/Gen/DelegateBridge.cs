/*
 * Bridges calls from C# into Lua functions. Each method invokes the Lua function held by
 * luaReference while holding the Lua environment lock. It pushes an error handler, the function
 * and its arguments onto the shared Lua stack, runs the call in protected mode and converts the
 * single result, if one is requested, back to a C# type. Every method follows the same stack
 * discipline: errFunc is the handler's index, the callee sits at errFunc + 1 and any result
 * replaces it there, and lua_settop(errFunc - 1) afterwards returns the stack to its height before
 * the call. A nonzero call status is handed to luaEnv.ThrowExceptionFromError. Objects and
 * non-primitive values cross through the ObjectTranslator, while int, long, bool and string use
 * direct LuaDLL calls.
 */
using System;
using System.Collections.Generic;


namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the Lua function with self and tempRecord as its two arguments and converts its
        /// one result to BattleReport. The other object-returning bridges below follow the same
        /// sequence, so the notes here apply to them too.
        /// </summary>
        public Sky.Privirex.BattleReport __Gen_Delegate_Imp73(object self, object tempRecord)
        {
            // The raw Lua state has a single stack shared by every bridge on this environment.
            // Holding luaEnvLock for the whole push, call and pop sequence stops two threads from
            // interleaving pushes and scrambling each other's arguments and results.
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                // load_error_func pushes the handler found through errorFuncRef and returns its
                // stack index. Example: with 3 values already on the stack, errFunc is 4, the
                // function goes to 5, self to 6 and tempRecord to 7.
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
                // The function must be pushed directly above the handler and below its arguments,
                // because lua_pcall takes the callee from just beneath the number of arguments it
                // is told about.
                LuaDLL.Lua.lua_getref(L, luaReference);
                // PushAny takes a plain object and picks its Lua form from the runtime type, so
                // self and tempRecord can be any C# object.
                translator.PushAny(L, self);
                translator.PushAny(L, tempRecord);
                
                
                // Asks for exactly 1 result from 2 arguments, with the handler at errFunc catching
                // Lua errors. Lua pops the function and arguments and leaves the result at errFunc
                // + 1. Because the count is fixed, a Lua function that returns nothing leaves nil
                // in that slot, and extra return values are dropped.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                // A nonzero status means the Lua code raised an error. errFunc - 1 passed below is
                // the stack height before the handler was pushed, 3 in the example above.
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The result must be read before the settop below, which removes slot errFunc + 1
                // from the stack. The explicit cast throws InvalidCastException if GetObject
                // returns an object that is not a BattleReport.
                Sky.Privirex.BattleReport __gen_ret = (Sky.Privirex.BattleReport)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.BattleReport));
                // Removes the result and the handler together. In the example, settop(3) leaves
                // the caller's original 3 values in place, so repeated calls do not grow the
                // stack.
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Calls the Lua function with self alone and converts its result to a List of BattleReport
        /// through the translator. Nothing in this method iterates or checks the list's items.
        /// </summary>
        public System.Collections.Generic.List<Sky.Privirex.BattleReport> __Gen_Delegate_Imp74(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                
                // One argument, self at errFunc + 2, and one result, which lands at errFunc + 1
                // once Lua has popped the function and argument.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.List<Sky.Privirex.BattleReport> __gen_ret = (System.Collections.Generic.List<Sky.Privirex.BattleReport>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<Sky.Privirex.BattleReport>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Calls the Lua function with self and reads its one result as a BattleReportType.
        /// </summary>
        public Sky.Privirex.BattleReportType __Gen_Delegate_Imp75(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.BattleReportType __gen_ret;
                // Get with an out parameter fills the typed local directly, so this return type
                // needs no GetObject call and no cast from object.
                translator.Get(L, errFunc + 1, out __gen_ret);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes self and a BattleReportType to the Lua function and asks for no result.
        /// </summary>
        public void __Gen_Delegate_Imp76(object self, Sky.Privirex.BattleReportType value)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                // Push receives the statically typed BattleReportType value rather than a boxed
                // object as PushAny does for self.
                translator.Push(L, value);
                
                
                // With nresults 0, nothing is left above the handler after the call, so the settop
                // below only pops the handler itself.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Calls the Lua function with one 64-bit integer and reads back a boolean. No object
        /// crosses the boundary, so the translator is never fetched.
        /// </summary>
        public bool __Gen_Delegate_Imp77(long c)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                
                LuaDLL.Lua.lua_getref(L, luaReference);
                // lua_pushint64 carries the whole long range into Lua, where the int push used by
                // other bridges here would not take a long.
                LuaDLL.Lua.lua_pushint64(L, c);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // lua_toboolean follows Lua truthiness: only nil and false give false. A Lua
                // function that returns 0 therefore makes this method return true. A function that
                // returns nothing makes it return false, because the fixed result count filled the
                // slot with nil.
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Calls the Lua function with self as its only argument and converts the result to
        /// BattleReport, the same conversion the two-argument BattleReport bridge uses.
        /// </summary>
        public Sky.Privirex.BattleReport __Gen_Delegate_Imp78(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.BattleReport __gen_ret = (Sky.Privirex.BattleReport)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.BattleReport));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes self and an int score and reads an int back. The translator is needed only for
        /// self.
        /// </summary>
        public int __Gen_Delegate_Imp79(object self, int score)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                // xlua_pushinteger pushes the int directly as a Lua number, with no translator
                // involved.
                LuaDLL.Lua.xlua_pushinteger(L, score);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // xlua_tointeger converts the value in the result slot to an int. How a
                // non-numeric or nil result is turned into a number is decided inside that call,
                // not here.
                int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Calls the Lua function with no arguments. The translator is fetched only to convert the
        /// returned BattleReport_share_View.
        /// </summary>
        public Sky.Privirex.BattleReport_share_View __Gen_Delegate_Imp80()
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                
                
                // With nargs 0, the function at errFunc + 1 is the top of the stack when the call
                // starts, and the result takes its place.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.BattleReport_share_View __gen_ret = (Sky.Privirex.BattleReport_share_View)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.BattleReport_share_View));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Here the first argument is not a self object. platform, the status code stCode and
        /// errorMsg are pushed in that order, and the call returns nothing.
        /// </summary>
        public void __Gen_Delegate_Imp81(Platform platform, int stCode, object errorMsg)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                // platform goes through the typed Push, while errorMsg, declared as object, goes
                // through PushAny.
                translator.Push(L, platform);
                LuaDLL.Lua.xlua_pushinteger(L, stCode);
                translator.PushAny(L, errorMsg);
                
                
                // The argument count 3 must match the three pushes above. Otherwise Lua would take
                // one of the pushed arguments as the callee, or leave an extra value below the
                // call.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes self and a BUBBLE_RULE_TYPE and reads a string result.
        /// </summary>
        public string __Gen_Delegate_Imp82(object self, Sky.Privirex.BUBBLE_RULE_TYPE type)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.Push(L, type);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The string is fetched while the result is still at errFunc + 1. After the settop
                // below, that slot is no longer part of the stack.
                string __gen_ret = LuaDLL.Lua.lua_tostring(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Pushes self, _follow and the 64-bit _userid in that order and asks for no result.
        /// </summary>
        public void __Gen_Delegate_Imp83(object self, object _follow, long _userid)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, _follow);
                // _userid goes through lua_pushint64 rather than the int push, so values beyond
                // the int range reach Lua unchanged.
                LuaDLL.Lua.lua_pushint64(L, _userid);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Pushes self, left and right, so the Lua function receives them as its first, second and
        /// third parameters, and reads an int back.
        /// </summary>
        public int __Gen_Delegate_Imp84(object self, object left, object right)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, left);
                translator.PushAny(L, right);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // A single int is taken from errFunc + 1. The three argument slots above it were
                // already popped by lua_pcall.
                int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes self and a Mission_tab_TYPE and expects nothing back.
        /// </summary>
        public void __Gen_Delegate_Imp85(object self, Sky.Privirex.Mission_tab_TYPE type)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.Push(L, type);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Four arguments: the objects self and go through PushAny, then index and realIndex
        /// through xlua_pushinteger, in that order.
        /// </summary>
        public void __Gen_Delegate_Imp86(object self, object go, int index, int realIndex)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, go);
                LuaDLL.Lua.xlua_pushinteger(L, index);
                LuaDLL.Lua.xlua_pushinteger(L, realIndex);
                
                
                // nargs 4 covers all four pushes. The handler is at errFunc and the function at
                // errFunc + 1, so the arguments occupy errFunc + 2 through errFunc + 5.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes self plus two ints, currentNumber and polishBit, and reads a string result.
        /// </summary>
        public string __Gen_Delegate_Imp87(object self, int currentNumber, int polishBit)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaDLL.Lua.xlua_pushinteger(L, currentNumber);
                LuaDLL.Lua.xlua_pushinteger(L, polishBit);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The string is read at errFunc + 1 before the stack is trimmed, as in the other
                // string-returning bridge.
                string __gen_ret = LuaDLL.Lua.lua_tostring(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// No-argument call whose result is converted to MissionView.
        /// </summary>
        public Sky.Privirex.MissionView __Gen_Delegate_Imp88()
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.MissionView __gen_ret = (Sky.Privirex.MissionView)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.MissionView));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Calls with self alone and converts the result to tbl_mission_info.
        /// </summary>
        public Sky.Privirex.tbl_mission_info __Gen_Delegate_Imp89(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.tbl_mission_info __gen_ret = (Sky.Privirex.tbl_mission_info)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.tbl_mission_info));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two ints in and one int out, with no translator because no object crosses the boundary.
        /// Example: with errFunc 4, left goes to slot 6 and right to slot 7, and the int result is
        /// read from slot 5.
        /// </summary>
        public int __Gen_Delegate_Imp90(int left, int right)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                
                LuaDLL.Lua.lua_getref(L, luaReference);
                LuaDLL.Lua.xlua_pushinteger(L, left);
                LuaDLL.Lua.xlua_pushinteger(L, right);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Calls with self alone and converts the result to tbl_mission_info_Item.
        /// </summary>
        public Sky.Privirex.tbl_mission_info_Item __Gen_Delegate_Imp91(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.tbl_mission_info_Item __gen_ret = (Sky.Privirex.tbl_mission_info_Item)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.tbl_mission_info_Item));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The array is spread into separate Lua arguments rather than passed as a single value. An
        /// array of 3 items becomes a call with 3 arguments, and an empty array becomes a call with
        /// none.
        /// </summary>
        public void __Gen_Delegate_Imp92(Sky.Privirex.awards_Prop[] array)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                    // Elements are pushed in index order, so array[0] is the Lua function's first
                    // parameter. A null array throws NullReferenceException when Length is read
                    // here.
                    for (int gen_idx = 0; gen_idx < array.Length; gen_idx++) {
                        translator.Push(L, array[gen_idx]);
                    }
                
                // nargs is array.Length so that it matches exactly how many values the loop
                // pushed. No self is passed here.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, array.Length, 0, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Calls with self and converts the result to a List of awards_Prop through the translator.
        /// </summary>
        public System.Collections.Generic.List<Sky.Privirex.awards_Prop> __Gen_Delegate_Imp93(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.List<Sky.Privirex.awards_Prop> __gen_ret = (System.Collections.Generic.List<Sky.Privirex.awards_Prop>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<Sky.Privirex.awards_Prop>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// No-argument call whose result is converted to getAwardsTip_View.
        /// </summary>
        public Sky.Privirex.getAwardsTip_View __Gen_Delegate_Imp94()
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.getAwardsTip_View __gen_ret = (Sky.Privirex.getAwardsTip_View)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.getAwardsTip_View));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// No-argument call whose result is converted to MSG_CommndManager.
        /// </summary>
        public Sky.Privirex.MSG_CommndManager __Gen_Delegate_Imp95()
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.MSG_CommndManager __gen_ret = (Sky.Privirex.MSG_CommndManager)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.MSG_CommndManager));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Pushes self, the int protocolId and the two objects protocolType and pushFun, and reads
        /// a boolean back by Lua truthiness.
        /// </summary>
        public bool __Gen_Delegate_Imp96(object self, int protocolId, object protocolType, object pushFun)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaDLL.Lua.xlua_pushinteger(L, protocolId);
                translator.PushAny(L, protocolType);
                // pushFun is declared as object and goes through PushAny like the other objects,
                // with no handling of its own.
                translator.PushAny(L, pushFun);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes self and an int id. Any Lua result other than nil or false makes this return
        /// true.
        /// </summary>
        public bool __Gen_Delegate_Imp97(object self, int id)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaDLL.Lua.xlua_pushinteger(L, id);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes the same arguments as the boolean bridge above but converts the result to
        /// System.Type through the translator and a cast.
        /// </summary>
        public System.Type __Gen_Delegate_Imp98(object self, int id)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaDLL.Lua.xlua_pushinteger(L, id);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Type __gen_ret = (System.Type)translator.GetObject(L, errFunc + 1, typeof(System.Type));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Calls with self alone and converts the result to Coin.
        /// </summary>
        public Sky.Privirex.Coin __Gen_Delegate_Imp99(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.Coin __gen_ret = (Sky.Privirex.Coin)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.Coin));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Calls with self alone and converts the result to the protobuf Prop type.
        /// </summary>
        public com.melretra.yangyang.protobuf.Prop __Gen_Delegate_Imp100(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                com.melretra.yangyang.protobuf.Prop __gen_ret = (com.melretra.yangyang.protobuf.Prop)translator.GetObject(L, errFunc + 1, typeof(com.melretra.yangyang.protobuf.Prop));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes self, an int id and the bool islock and asks for no result.
        /// </summary>
        public void __Gen_Delegate_Imp101(object self, int id, bool islock)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaDLL.Lua.xlua_pushinteger(L, id);
                // lua_pushboolean gives Lua a real boolean, so the Lua side sees true or false
                // rather than a number.
                LuaDLL.Lua.lua_pushboolean(L, islock);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Converts the single result to a Dictionary keyed by PropInv.AttriEnum with object
        /// values, using the translator and a cast.
        /// </summary>
        public System.Collections.Generic.Dictionary<Sky.Privirex.PropInv.AttriEnum,object> __Gen_Delegate_Imp102(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.Dictionary<Sky.Privirex.PropInv.AttriEnum,object> __gen_ret = (System.Collections.Generic.Dictionary<Sky.Privirex.PropInv.AttriEnum,object>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<Sky.Privirex.PropInv.AttriEnum,object>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Pushes self, temp and the int num and asks for no result.
        /// </summary>
        public void __Gen_Delegate_Imp103(object self, object temp, int num)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, temp);
                LuaDLL.Lua.xlua_pushinteger(L, num);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Calls with self alone and converts the result to a List of PropHole.
        /// </summary>
        public System.Collections.Generic.List<Sky.Privirex.PropHole> __Gen_Delegate_Imp104(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.List<Sky.Privirex.PropHole> __gen_ret = (System.Collections.Generic.List<Sky.Privirex.PropHole>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<Sky.Privirex.PropHole>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes self and the ints id and num and converts the result to PropInv.
        /// </summary>
        public Sky.Privirex.PropInv __Gen_Delegate_Imp105(object self, int id, int num)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaDLL.Lua.xlua_pushinteger(L, id);
                LuaDLL.Lua.xlua_pushinteger(L, num);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.PropInv __gen_ret = (Sky.Privirex.PropInv)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.PropInv));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Calls with self alone and converts the result to a Dictionary from int to PropInv.
        /// </summary>
        public System.Collections.Generic.Dictionary<int,Sky.Privirex.PropInv> __Gen_Delegate_Imp106(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.Dictionary<int,Sky.Privirex.PropInv> __gen_ret = (System.Collections.Generic.Dictionary<int,Sky.Privirex.PropInv>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<int,Sky.Privirex.PropInv>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes self, propId and holeId. The INGAMEPROPHOLEID result is read through Get with an
        /// out parameter, as in the BattleReportType bridge.
        /// </summary>
        public Sky.Privirex.INGAMEPROPHOLEID __Gen_Delegate_Imp107(object self, int propId, int holeId)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaDLL.Lua.xlua_pushinteger(L, propId);
                LuaDLL.Lua.xlua_pushinteger(L, holeId);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.INGAMEPROPHOLEID __gen_ret;
                // The value is taken from errFunc + 1 before the settop below drops both it and
                // the handler.
                translator.Get(L, errFunc + 1, out __gen_ret);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
    }
}
