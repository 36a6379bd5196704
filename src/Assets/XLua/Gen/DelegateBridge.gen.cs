/*
 * Lets C# code call Lua functions through typed methods, each bridge instance holding one Lua
 * function by reference inside a LuaEnv. Every invoke method follows the same sequence under the
 * environment's lock: push the error handler, push the referenced function, push the C# arguments
 * as Lua values, run lua_pcall, report a nonzero status through the environment, read back at most
 * one result and reset the stack to its height on entry. The methods differ only in how each
 * argument type is pushed and how the single return value is converted back. They share the
 * LuaEnv's raw state pointer, lock and translator, plus the luaReference and errorFuncRef that the
 * base class holds.
 */
using XLua;
using System.Collections.Generic;


namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        public static object DelegateBridgeLock=new object();
        /// <summary>
        /// C# runs static field initializers before the static constructor body, even for fields
        /// declared below it. So Gen_Flag is first set to false and then to true before any member
        /// of DelegateBridge is used.
        /// </summary>
        static DelegateBridge()
        {
            Gen_Flag = true;
        }
        
        /// <summary>
        /// The false here lasts only until the static constructor body runs. Code that reads this
        /// flag after type initialization sees true.
        /// </summary>
        internal static bool Gen_Flag = false;
        
        
        
        
        /// <summary>
        /// Hands the reference number of the target Lua function and its environment to the base
        /// class. Every invoke method below pushes that reference with lua_getref and locks that
        /// environment.
        /// </summary>
        public DelegateBridge(int reference, LuaEnv luaenv) : base(reference, luaenv)
        {
        }
        
        
        /// <summary>
        /// Calls the referenced Lua function with no arguments. Any results are discarded, because
        /// nresults is 0.
        /// </summary>
        public void __Gen_Delegate_Imp0()
        {
            // The lock keeps other threads off the shared Lua stack for the whole push, call and
            // pop sequence. C# locks are re-entrant, so a Lua callback into C# that invokes
            // another bridge of the same environment on this thread does not deadlock.
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                // Pushes the error handler, and the code treats the returned errFunc as the
                // handler's stack slot. Example: with 3 values already on the stack, the handler
                // sits at 4 and the function at 5. After the call the first result sits at 5,
                // which is errFunc + 1. settop(errFunc - 1) then returns the stack to 3.
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                // Pushes the Lua function this bridge wraps, directly above the handler, so that
                // lua_pcall finds it below the arguments.
                LuaDLL.Lua.lua_getref(L, luaReference);
                // lua_pcall pops the function and its arguments and uses the value at errFunc as
                // message handler. It returns 0 on success. On failure, the handler's output is
                // left on the stack in place of results.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 0, errFunc);
                // A nonzero status is passed to the environment with errFunc - 1, the stack height
                // from before the handler was pushed.
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Removes the handler and everything above it, so each call leaves the Lua stack
                // as it found it.
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        /// <summary>
        /// Calls the function with two doubles and returns its single result as a double.
        /// </summary>
        public double __Gen_Delegate_Imp1(double arg1, double arg2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                // Arguments are pushed left to right, so arg1 becomes the Lua function's first
                // parameter and arg2 its second.
                LuaDLL.Lua.lua_pushnumber(L, arg1);
                LuaDLL.Lua.lua_pushnumber(L, arg2);
                
                // Two arguments go in and exactly one result is kept. Lua drops any extra return
                // values and fills a missing one with nil.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The result is read before settop discards it. lua_tonumber gives 0 for a value
                // that is neither a number nor a numeric string, so a function returning nothing
                // yields 0.0.
                double __gen_ret = LuaDLL.Lua.lua_tonumber(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Passes one string as the only argument and ignores any results.
        /// </summary>
        public void __Gen_Delegate_Imp2(string obj)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                LuaDLL.Lua.lua_pushstring(L, obj);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        /// <summary>
        /// Same shape as the string overload, but the argument is pushed as a Lua number.
        /// </summary>
        public void __Gen_Delegate_Imp3(double obj)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                LuaDLL.Lua.lua_pushnumber(L, obj);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        /// <summary>
        /// Passes any object and returns the truthiness of the Lua result.
        /// </summary>
        public bool __Gen_Delegate_Imp4(object msg)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                // The translator is fetched in the methods that must convert objects, enums,
                // Vector2 values or typed results. The plain number and string overloads above
                // skip it.
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                // PushAny chooses the Lua representation from the runtime type of msg.
                translator.PushAny(L, msg);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // lua_toboolean is false only for nil and false. So a Lua return of 0 or of an
                // empty string gives true here, and a function that returns nothing gives false.
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        public void __Gen_Delegate_Imp5(object @self)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, @self);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        public void __Gen_Delegate_Imp6(object @self,int holenum)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, @self);
                // Arguments reach Lua as (self, holenum), with holenum pushed as an integer rather
                // than a float.
                LuaDLL.Lua.xlua_pushinteger(L, holenum);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        public void __Gen_Delegate_Imp7(object @self,UnityEngine.Vector2[] @temp)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, @self);
                // Each Vector2 becomes its own Lua argument rather than one table entry. temp must
                // not be null, because its Length is read in the loop condition.
                for (int __gen_i = 0; __gen_i < temp.Length; ++__gen_i)
                {
                    translator.PushUnityEngineVector2(L, temp[__gen_i]);
                }
                // The argument count matches what was pushed: 1 for @self plus temp.Length. For
                // example, 3 vectors give 4 arguments, and an empty array calls the function with
                // @self alone.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1 + temp.Length, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        /// <summary>
        /// Passes two objects, each through PushAny, and ignores results.
        /// </summary>
        public void __Gen_Delegate_Imp8(object @self,object @resp)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, @self);
                translator.PushAny(L, @resp);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        /// <summary>
        /// Passes two objects and returns the Lua result's truthiness. As in every boolean method
        /// here, the result is read at errFunc + 1.
        /// </summary>
        public bool __Gen_Delegate_Imp9(object @self,object @temp)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, @self);
                translator.PushAny(L, @temp);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        public int __Gen_Delegate_Imp10(object @self)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, @self);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        public long __Gen_Delegate_Imp11(object @self)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, @self);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                long __gen_ret = LuaDLL.Lua.lua_toint64(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        public void __Gen_Delegate_Imp12(object @self,long @value)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, @self);
                // Long values go through lua_pushint64, while int values elsewhere in this class
                // use xlua_pushinteger.
                LuaDLL.Lua.lua_pushint64(L, @value);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        public Sky.Privirex.BUFFType __Gen_Delegate_Imp13(object @self)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, @self);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Enum results are read with the translator's Get overload into an out variable,
                // not with GetObject plus a cast.
                Sky.Privirex.BUFFType __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        public void __Gen_Delegate_Imp14(object @self,Sky.Privirex.BUFFType @value)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, @self);
                // Enum arguments go through translator.Push with their declared type, while @self
                // goes through PushAny.
                translator.Push(L, @value);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        public void __Gen_Delegate_Imp15(object @self,long @userId,Sky.Privirex.BUFFType @type,int @listId)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, @self);
                LuaDLL.Lua.lua_pushint64(L, @userId);
                translator.Push(L, @type);
                LuaDLL.Lua.xlua_pushinteger(L, @listId);
                
                // Four arguments reach Lua in push order: self, userId as a 64-bit integer, type
                // as the enum and listId as an int.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        public bool __Gen_Delegate_Imp16(object @self,Sky.Privirex.BUFFType temp)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, @self);
                translator.Push(L, @temp);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        public System.Collections.Generic.List<Sky.Privirex.Buff> __Gen_Delegate_Imp17(object @self)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, @self);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // GetObject asks the translator for a value of the List type and the cast gives it
                // that static type. The cast throws if the object returned is of another type.
                System.Collections.Generic.List<Sky.Privirex.Buff> __gen_ret = (System.Collections.Generic.List<Sky.Privirex.Buff>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<Sky.Privirex.Buff>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        public void __Gen_Delegate_Imp18(object @self,Sky.Privirex.BUFFType[] @temp)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, @self);
                // Each enum element is pushed as its own argument through the typed Push. temp
                // must not be null, since its Length is read here.
                for (int __gen_i = 0; __gen_i < temp.Length; ++__gen_i)
                {
                    translator.Push(L, @temp[__gen_i]);
                }
                // nargs is 1 + temp.Length, so two enum values give three Lua arguments.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1 + temp.Length, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        public void __Gen_Delegate_Imp19(object @self,Sky.Privirex.Buff[] @temp)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, @self);
                for (int __gen_i = 0; __gen_i < temp.Length; ++__gen_i)
                {
                    translator.Push(L, @temp[__gen_i]);
                }
                // The count again includes @self. For example, 2 Buff elements make 3 arguments,
                // and an empty array makes 1.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1 + temp.Length, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        /// <summary>
        /// Calls the function with no arguments and keeps one result, returned as BuffFruitMgr.
        /// </summary>
        public Sky.Privirex.BuffFruitMgr __Gen_Delegate_Imp20()
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                // No argument needs conversion here; the translator is used only to read the
                // result.
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                
                // nargs 0 and nresults 1, so the only value left above the handler is the result
                // at errFunc + 1.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.BuffFruitMgr __gen_ret = (Sky.Privirex.BuffFruitMgr)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.BuffFruitMgr));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        public void __Gen_Delegate_Imp21(object @self,int @objId,int @listId,int @propId,bool @isMainTeam)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, @self);
                LuaDLL.Lua.xlua_pushinteger(L, @objId);
                LuaDLL.Lua.xlua_pushinteger(L, @listId);
                LuaDLL.Lua.xlua_pushinteger(L, @propId);
                LuaDLL.Lua.lua_pushboolean(L, @isMainTeam);
                
                // The count of 5 must match the five pushes above; a mismatch would shift which
                // stack slots Lua treats as the function and its arguments.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 5, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        public BuffFruit __Gen_Delegate_Imp22(object @self,int @objId)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, @self);
                LuaDLL.Lua.xlua_pushinteger(L, @objId);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                BuffFruit __gen_ret = (BuffFruit)translator.GetObject(L, errFunc + 1, typeof(BuffFruit));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        public Sky.Privirex.ChallengeBasicInfo __Gen_Delegate_Imp23(object @self)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, @self);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.ChallengeBasicInfo __gen_ret = (Sky.Privirex.ChallengeBasicInfo)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.ChallengeBasicInfo));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        public Sky.Privirex.ChallengeMyInfo __Gen_Delegate_Imp24(object @self)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, @self);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.ChallengeMyInfo __gen_ret = (Sky.Privirex.ChallengeMyInfo)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.ChallengeMyInfo));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        public MonsterLove.StateMachine.StateMachine<Sky.Privirex.ChallengeStates> __Gen_Delegate_Imp25(object @self)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, @self);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The closed generic type is handed to GetObject as a typeof argument, so
                // conversion targets that exact constructed type.
                MonsterLove.StateMachine.StateMachine<Sky.Privirex.ChallengeStates> __gen_ret = (MonsterLove.StateMachine.StateMachine<Sky.Privirex.ChallengeStates>)translator.GetObject(L, errFunc + 1, typeof(MonsterLove.StateMachine.StateMachine<Sky.Privirex.ChallengeStates>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Calls the function with no arguments and returns its single result as ChallengeView.
        /// </summary>
        public Sky.Privirex.ChallengeView __Gen_Delegate_Imp26()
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
                Sky.Privirex.ChallengeView __gen_ret = (Sky.Privirex.ChallengeView)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.ChallengeView));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        public void __Gen_Delegate_Imp27(object @self,int @result,object @msg)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, @self);
                // result is pushed as an integer between the two PushAny calls, so Lua receives
                // (self, result, msg).
                LuaDLL.Lua.xlua_pushinteger(L, @result);
                translator.PushAny(L, @msg);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        public Sky.Privirex.awards_Prop __Gen_Delegate_Imp28(object @temp)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, @temp);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.awards_Prop __gen_ret = (Sky.Privirex.awards_Prop)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.awards_Prop));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        public solratra.Type.CoinType __Gen_Delegate_Imp29(object @self)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, @self);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                solratra.Type.CoinType __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        public void __Gen_Delegate_Imp30(object @self,solratra.Type.CoinType @value)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, @self);
                translator.Push(L, @value);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        public string __Gen_Delegate_Imp31(object @self)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, @self);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                string __gen_ret = LuaDLL.Lua.lua_tostring(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Passes an object, a CoinType and a long, and returns the Lua result's truthiness.
        /// </summary>
        public bool __Gen_Delegate_Imp32(object @coin1,solratra.Type.CoinType @type,long @num)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, @coin1);
                translator.Push(L, @type);
                LuaDLL.Lua.lua_pushint64(L, @num);
                
                // Three arguments in and one result kept, read at errFunc + 1 before the stack is
                // reset.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Passes two CoinType and long pairs with no object argument and returns the Lua result's
        /// truthiness.
        /// </summary>
        public bool __Gen_Delegate_Imp33(solratra.Type.CoinType @type1,long @num1,solratra.Type.CoinType @type2,long @num2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                // The pairs are pushed in the order type1, num1, type2, num2, which is the
                // parameter order the Lua function sees.
                translator.Push(L, @type1);
                LuaDLL.Lua.lua_pushint64(L, @num1);
                translator.Push(L, @type2);
                LuaDLL.Lua.lua_pushint64(L, @num2);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        public void __Gen_Delegate_Imp34(object @self,int @type,int @price)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, @self);
                LuaDLL.Lua.xlua_pushinteger(L, @type);
                LuaDLL.Lua.xlua_pushinteger(L, @price);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        public Sky.Privirex.tbl_email_info_Item __Gen_Delegate_Imp35(object @self)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, @self);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.tbl_email_info_Item __gen_ret = (Sky.Privirex.tbl_email_info_Item)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.tbl_email_info_Item));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        public void __Gen_Delegate_Imp36(object @self,bool @value)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, @self);
                // lua_pushboolean turns the C# bool into a Lua boolean, so Lua sees true or false
                // rather than 1 or 0.
                LuaDLL.Lua.lua_pushboolean(L, @value);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
    }
}
