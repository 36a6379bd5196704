#if !XLUA_GENERAL
using UnityEngine;
#endif
using System;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        public bool __Gen_Delegate_Imp486(object key,UnityEngine.Vector3 vector)
        {
            
        lock (luaEnv.luaEnvLock)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, key);
            translator.PushUnityEngineVector3(L, vector);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            
            bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
    }
    
        public UnityEngine.Vector3 __Gen_Delegate_Imp487(object key)
        {
            
        lock (luaEnv.luaEnvLock)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, key);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            UnityEngine.Vector3 __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
    }
    
        public bool __Gen_Delegate_Imp488(object key,System.Boolean[] boolArray)
        {
            
        lock (luaEnv.luaEnvLock)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, key);
            
                for (int __gen_i = 0; __gen_i < boolArray.Length; ++__gen_i) 
                {
                    LuaAPI.lua_pushboolean(L, boolArray[__gen_i]);
                }
                
            
            int __gen_error = LuaAPI.lua_pcall(L, 1 + boolArray.Length, 1, errFunc);
            if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            
            bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
    }
    
        public bool[] __Gen_Delegate_Imp489(object key)
        {
            
        lock (luaEnv.luaEnvLock)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, key);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            bool[] __gen_ret = (bool[])translator.GetObject(L, errFunc + 1, typeof(bool[]));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
    }
    
        public bool[] __Gen_Delegate_Imp490(object key,System.Boolean defaultValue,System.Int32 defaultSize)
        {
            
        lock (luaEnv.luaEnvLock)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, key);
            LuaAPI.lua_pushboolean(L, defaultValue);
            LuaAPI.xlua_pushinteger(L, defaultSize);
            
            int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
            if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            bool[] __gen_ret = (bool[])translator.GetObject(L, errFunc + 1, typeof(bool[]));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
    }
    
        public bool __Gen_Delegate_Imp491(object key,System.Int32[] intArray)
        {
            
        lock (luaEnv.luaEnvLock)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, key);
            
                for (int __gen_i = 0; __gen_i < intArray.Length; ++__gen_i) 
                {
                    LuaAPI.xlua_pushinteger(L, intArray[__gen_i]);
                }
                
            
            int __gen_error = LuaAPI.lua_pcall(L, 1 + intArray.Length, 1, errFunc);
            if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            
            bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
    }
    
        public int[] __Gen_Delegate_Imp492(object key)
        {
            
        lock (luaEnv.luaEnvLock)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, key);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            int[] __gen_ret = (int[])translator.GetObject(L, errFunc + 1, typeof(int[]));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
    }
    
        public int[] __Gen_Delegate_Imp493(object key,System.Int32 defaultValue,System.Int32 defaultSize)
        {
            
        lock (luaEnv.luaEnvLock)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, key);
            LuaAPI.xlua_pushinteger(L, defaultValue);
            LuaAPI.xlua_pushinteger(L, defaultSize);
            
            int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
            if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            int[] __gen_ret = (int[])translator.GetObject(L, errFunc + 1, typeof(int[]));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
    }
    
        public bool __Gen_Delegate_Imp494(object key,System.Single[] floatArray)
        {
            
        lock (luaEnv.luaEnvLock)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, key);
            
                for (int __gen_i = 0; __gen_i < floatArray.Length; ++__gen_i) 
                {
                    LuaAPI.lua_pushnumber(L, floatArray[__gen_i]);
                }
                
            
            int __gen_error = LuaAPI.lua_pcall(L, 1 + floatArray.Length, 1, errFunc);
            if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            
            bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
    }
    
        public float[] __Gen_Delegate_Imp495(object key)
        {
            
        lock (luaEnv.luaEnvLock)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, key);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            float[] __gen_ret = (float[])translator.GetObject(L, errFunc + 1, typeof(float[]));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
    }
    
        public float[] __Gen_Delegate_Imp496(object key,System.Single defaultValue,System.Int32 defaultSize)
        {
            
        lock (luaEnv.luaEnvLock)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, key);
            LuaAPI.lua_pushnumber(L, defaultValue);
            LuaAPI.xlua_pushinteger(L, defaultSize);
            
            int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
            if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            float[] __gen_ret = (float[])translator.GetObject(L, errFunc + 1, typeof(float[]));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
    }
    
        public bool __Gen_Delegate_Imp497(object key,System.Char separator,System.String[] stringArray)
        {
            
        lock (luaEnv.luaEnvLock)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, key);
            LuaAPI.xlua_pushinteger(L, separator);
                for (int __gen_i = 0; __gen_i < stringArray.Length; ++__gen_i) 
                {
                    LuaAPI.lua_pushstring(L, stringArray[__gen_i]);
                }
                
            
            int __gen_error = LuaAPI.lua_pcall(L, 2 + stringArray.Length, 1, errFunc);
            if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            
            bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
    }
    
        public bool __Gen_Delegate_Imp498(object key,System.String[] stringArray)
        {
            
        lock (luaEnv.luaEnvLock)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, key);
            
                for (int __gen_i = 0; __gen_i < stringArray.Length; ++__gen_i) 
                {
                    LuaAPI.lua_pushstring(L, stringArray[__gen_i]);
                }
                
            
            int __gen_error = LuaAPI.lua_pcall(L, 1 + stringArray.Length, 1, errFunc);
            if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            
            bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
    }
    
        public string[] __Gen_Delegate_Imp499(object key,System.Char separator)
        {
            
        lock (luaEnv.luaEnvLock)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, key);
            LuaAPI.xlua_pushinteger(L, separator);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            string[] __gen_ret = (string[])translator.GetObject(L, errFunc + 1, typeof(string[]));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
    }
    
        public string[] __Gen_Delegate_Imp500(object key)
        {
            
        lock (luaEnv.luaEnvLock)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, key);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            string[] __gen_ret = (string[])translator.GetObject(L, errFunc + 1, typeof(string[]));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
    }
    
        public string[] __Gen_Delegate_Imp501(object key,System.Char separator,object defaultValue,System.Int32 defaultSize)
        {
            
        lock (luaEnv.luaEnvLock)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, key);
            LuaAPI.xlua_pushinteger(L, separator);
            translator.PushAny(L, defaultValue);
            LuaAPI.xlua_pushinteger(L, defaultSize);
            
            int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
            if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            string[] __gen_ret = (string[])translator.GetObject(L, errFunc + 1, typeof(string[]));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
    }
    
        public string[] __Gen_Delegate_Imp502(object key,object defaultValue,System.Int32 defaultSize)
        {
            
        lock (luaEnv.luaEnvLock)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, key);
            translator.PushAny(L, defaultValue);
            LuaAPI.xlua_pushinteger(L, defaultSize);
            
            int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
            if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            string[] __gen_ret = (string[])translator.GetObject(L, errFunc + 1, typeof(string[]));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
    }
    
        public System.String __Gen_Delegate_Imp503(System.Int64 id)
        {
            
        lock (luaEnv.luaEnvLock)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            LuaAPI.lua_getref(L, luaReference);
            LuaAPI.lua_pushint64(L, id);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            
            string __gen_ret = LuaAPI.lua_tostring(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
    }
    
        public com.melretra.yangyang.protobuf.PlayerInfo __Gen_Delegate_Imp504(System.Int64 info)
        {
            
        lock (luaEnv.luaEnvLock)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            LuaAPI.lua_pushint64(L, info);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            com.melretra.yangyang.protobuf.PlayerInfo __gen_ret = (com.melretra.yangyang.protobuf.PlayerInfo)translator.GetObject(L, errFunc + 1, typeof(com.melretra.yangyang.protobuf.PlayerInfo));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
    }
    
        public System.Collections.Generic.Dictionary<string, object> __Gen_Delegate_Imp505(System.Int64 score)
        {
            
        lock (luaEnv.luaEnvLock)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            LuaAPI.lua_pushint64(L, score);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            System.Collections.Generic.Dictionary<string, object> __gen_ret = (System.Collections.Generic.Dictionary<string, object>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<string, object>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
    }
    
        public System.IO.FileStream __Gen_Delegate_Imp506(object self)
        {
            
        lock (luaEnv.luaEnvLock)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            System.IO.FileStream __gen_ret = (System.IO.FileStream)translator.GetObject(L, errFunc + 1, typeof(System.IO.FileStream));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
    }
    
        public System.Byte[] __Gen_Delegate_Imp507(object self)
        {
            
        lock (luaEnv.luaEnvLock)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            
            byte[] __gen_ret = LuaAPI.lua_tobytes(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
    }
    
        public System.Threading.ManualResetEvent __Gen_Delegate_Imp508(object self)
        {
            
        lock (luaEnv.luaEnvLock)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            System.Threading.ManualResetEvent __gen_ret = (System.Threading.ManualResetEvent)translator.GetObject(L, errFunc + 1, typeof(System.Threading.ManualResetEvent));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
    }
    
        public bool __Gen_Delegate_Imp509(object self,System.Collections.Generic.KeyValuePair<object, string> c)
        {
            
        lock (luaEnv.luaEnvLock)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            translator.Push(L,c);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            
            bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
    }
    
        public bool __Gen_Delegate_Imp510(object self,Sky.Privirex.ViewManager.ViewInfo c)
        {
            
        lock (luaEnv.luaEnvLock)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            translator.Push(L,c);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            
            bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
    }
    
        public void __Gen_Delegate_Imp511(object self,Platform platform,System.Int32 stCode,System.Object message)
        {
            
        lock (luaEnv.luaEnvLock)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            translator.Push(L, platform);
            LuaAPI.xlua_pushinteger(L, stCode);
            translator.PushAny(L, message);
            
            int __gen_error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
            if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            
            LuaAPI.lua_settop(L, errFunc - 1);
        }
    }
    
    }
    
}
