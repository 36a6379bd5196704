/*
 * Forwards C# delegate calls to one Lua function each. Every method takes the environment lock,
 * loads the error handler and the bridge's referenced Lua function onto the shared Lua stack,
 * pushes its arguments in parameter order, and runs a protected call asking for at most one
 * result. A failed call is handed to the environment to become a C# exception. On success, the
 * single result, if one is requested, is converted to the declared C# type by the object
 * translator. The stack is then cut back to the height it had before the handler was loaded. All
 * methods share the environment's raw state, translator and error-handler reference plus this
 * bridge's own function reference, and differ only in argument list and result type.
 */
using System;
using System.Collections.Generic;
using Sky.Privirex;
using LuaNative = XLua.LuaDLL.Lua;
using PropInfo = com.melretra.yangyang.protobuf.PropInfo;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the Lua function with self, name and type, and delivers its single result through
        /// props instead of a return value. The Lua side gets three arguments and is asked for
        /// exactly one result. If the Lua function returns nothing, Lua pads that slot with nil,
        /// and the translator converts whatever it finds there.
        /// </summary>
        public void __Gen_Delegate_Imp314(object self, object name, out List<PropInfo> props, int? type)
        {
            // The lock serializes all use of rawL, the one Lua state every method here drives. A
            // Lua state must not be entered from two threads at once, so each push, call and
            // settop sequence has to finish before another begins.
            lock (luaEnv.luaEnvLock)
            {
                IntPtr luaState = luaEnv.rawL;
                // load_error_func pushes the error handler. errorFunc is treated as the handler's
                // stack slot, so errorFunc - 1 is the stack height before this call and errorFunc
                // + 1 is where the Lua function lands. For example, with 5 values already on the
                // stack, the handler sits at 6, the function at 7 and the three arguments at 8 to
                // 10.
                int errorFunc = LuaNative.load_error_func(luaState, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                // The function has to be pushed before its arguments, because lua_pcall looks for
                // it directly below the number of arguments it is told about. Pushing it anywhere
                // else would make the call target the wrong value.
                LuaNative.lua_getref(luaState, luaReference);
                // PushAny chooses the Lua representation from the runtime type of self, so the
                // same line serves any object passed in.
                translator.PushAny(luaState, self);
                translator.PushAny(luaState, name);
                // The int? is boxed to object first. An empty nullable boxes to null and a value
                // boxes to a plain int, so Push receives either null or the number.
                translator.Push(luaState, (object)type);
                // The 3 must equal the number of values pushed after the function, and the 1 fixes
                // how many results are left behind. A nonzero status means the Lua function raised
                // an error, which Lua routes through the handler at errorFunc.
                int status = LuaNative.lua_pcall(luaState, 3, 1, errorFunc);
                if (status != 0)
                {
                    // Passes the height from before the call. If this throws, neither the
                    // conversion nor the settop below runs for this call.
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                }
                // After pcall, the function and its arguments are gone and the one result occupies
                // the function's old slot, errorFunc + 1. In the example above, that is slot 7.
                props = (List<PropInfo>)translator.GetObject(luaState, errorFunc + 1, typeof(List<PropInfo>));
                // Setting the top to errorFunc - 1 removes both the result and the handler,
                // leaving the stack as the caller found it. In the example, this is settop(5),
                // which drops slots 6 and 7.
                LuaNative.lua_settop(luaState, errorFunc - 1);
            }
        }

        /// <summary>
        /// Same pattern as the method above, but with two arguments and no type. Its one result is
        /// delivered through propInfo.
        /// </summary>
        public void __Gen_Delegate_Imp315(object self, object propObj, out PropInfo propInfo)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr luaState = luaEnv.rawL;
                int errorFunc = LuaNative.load_error_func(luaState, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaNative.lua_getref(luaState, luaReference);
                translator.PushAny(luaState, self);
                translator.PushAny(luaState, propObj);
                // Two arguments (self and propObj) and one result. Raising the argument count
                // without pushing another value would shift the function's expected position on
                // the stack.
                int status = LuaNative.lua_pcall(luaState, 2, 1, errorFunc);
                if (status != 0)
                {
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                }
                // The result is read from errorFunc + 1, the slot the function occupied before the
                // call, and converted to PropInfo by the translator.
                propInfo = (PropInfo)translator.GetObject(luaState, errorFunc + 1, typeof(PropInfo));
                LuaNative.lua_settop(luaState, errorFunc - 1);
            }
        }

        /// <summary>
        /// Returns the converted result directly instead of through an out parameter. propId is a
        /// plain int, so it skips the translator and goes on the stack as a Lua integer.
        /// </summary>
        public PropAttr __Gen_Delegate_Imp316(object self, int propId)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr luaState = luaEnv.rawL;
                int errorFunc = LuaNative.load_error_func(luaState, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaNative.lua_getref(luaState, luaReference);
                translator.PushAny(luaState, self);
                // xlua_pushinteger places propId as an integer value, so the Lua function sees a
                // number rather than a wrapped C# object.
                LuaNative.xlua_pushinteger(luaState, propId);
                int status = LuaNative.lua_pcall(luaState, 2, 1, errorFunc);
                if (status != 0)
                {
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                }
                // The value is copied out before settop, because resetting the stack discards the
                // slot it was read from.
                PropAttr result = (PropAttr)translator.GetObject(luaState, errorFunc + 1, typeof(PropAttr));
                LuaNative.lua_settop(luaState, errorFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Mirrors the method above in arguments and stack handling, but converts the single result
        /// to PropInfo.
        /// </summary>
        public PropInfo __Gen_Delegate_Imp317(object self, int propId)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr luaState = luaEnv.rawL;
                int errorFunc = LuaNative.load_error_func(luaState, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaNative.lua_getref(luaState, luaReference);
                translator.PushAny(luaState, self);
                LuaNative.xlua_pushinteger(luaState, propId);
                int status = LuaNative.lua_pcall(luaState, 2, 1, errorFunc);
                if (status != 0)
                {
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                }
                // The conversion must happen before the stack is reset, while the result still
                // sits at errorFunc + 1.
                PropInfo result = (PropInfo)translator.GetObject(luaState, errorFunc + 1, typeof(PropInfo));
                LuaNative.lua_settop(luaState, errorFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Passes self and an integer type and returns the converted list. This mirrors the
        /// out-parameter form at the top of the file, except that type here cannot be null and is
        /// pushed as an integer.
        /// </summary>
        public List<PropInfo> __Gen_Delegate_Imp318(object self, int type)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr luaState = luaEnv.rawL;
                int errorFunc = LuaNative.load_error_func(luaState, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaNative.lua_getref(luaState, luaReference);
                translator.PushAny(luaState, self);
                LuaNative.xlua_pushinteger(luaState, type);
                int status = LuaNative.lua_pcall(luaState, 2, 1, errorFunc);
                if (status != 0)
                {
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                }
                // The translator's value at errorFunc + 1 is cast to the list type, the same
                // conversion the out-parameter form uses.
                List<PropInfo> result = (List<PropInfo>)translator.GetObject(luaState, errorFunc + 1, typeof(List<PropInfo>));
                LuaNative.lua_settop(luaState, errorFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Calls the Lua function with no arguments. Only the function sits above the handler, and
        /// pcall is told 0 arguments. The result still lands at errorFunc + 1.
        /// </summary>
        public AdsView __Gen_Delegate_Imp319()
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr luaState = luaEnv.rawL;
                int errorFunc = LuaNative.load_error_func(luaState, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaNative.lua_getref(luaState, luaReference);
                // With 0 arguments, the function is at errorFunc + 1 and pcall replaces it with
                // the single requested result.
                int status = LuaNative.lua_pcall(luaState, 0, 1, errorFunc);
                if (status != 0)
                {
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                }
                AdsView result = (AdsView)translator.GetObject(luaState, errorFunc + 1, typeof(AdsView));
                LuaNative.lua_settop(luaState, errorFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Passes only self. One argument and one result, converted to AdsViewCtrl.
        /// </summary>
        public AdsViewCtrl __Gen_Delegate_Imp320(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr luaState = luaEnv.rawL;
                int errorFunc = LuaNative.load_error_func(luaState, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaNative.lua_getref(luaState, luaReference);
                translator.PushAny(luaState, self);
                // The argument count of 1 matches the single PushAny above it.
                int status = LuaNative.lua_pcall(luaState, 1, 1, errorFunc);
                if (status != 0)
                {
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                }
                AdsViewCtrl result = (AdsViewCtrl)translator.GetObject(luaState, errorFunc + 1, typeof(AdsViewCtrl));
                LuaNative.lua_settop(luaState, errorFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// No arguments, one result converted to ChangeHeadView. The stack handling matches the
        /// other zero-argument methods.
        /// </summary>
        public ChangeHeadView __Gen_Delegate_Imp321()
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr luaState = luaEnv.rawL;
                int errorFunc = LuaNative.load_error_func(luaState, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaNative.lua_getref(luaState, luaReference);
                int status = LuaNative.lua_pcall(luaState, 0, 1, errorFunc);
                if (status != 0)
                {
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                }
                ChangeHeadView result = (ChangeHeadView)translator.GetObject(luaState, errorFunc + 1, typeof(ChangeHeadView));
                LuaNative.lua_settop(luaState, errorFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Passes self and converts the single result to ChangeHeadCtrl.
        /// </summary>
        public ChangeHeadCtrl __Gen_Delegate_Imp322(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr luaState = luaEnv.rawL;
                int errorFunc = LuaNative.load_error_func(luaState, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaNative.lua_getref(luaState, luaReference);
                translator.PushAny(luaState, self);
                int status = LuaNative.lua_pcall(luaState, 1, 1, errorFunc);
                if (status != 0)
                {
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                }
                ChangeHeadCtrl result = (ChangeHeadCtrl)translator.GetObject(luaState, errorFunc + 1, typeof(ChangeHeadCtrl));
                LuaNative.lua_settop(luaState, errorFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// No arguments, one result converted to EmailDetailView.
        /// </summary>
        public EmailDetailView __Gen_Delegate_Imp323()
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr luaState = luaEnv.rawL;
                int errorFunc = LuaNative.load_error_func(luaState, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaNative.lua_getref(luaState, luaReference);
                int status = LuaNative.lua_pcall(luaState, 0, 1, errorFunc);
                if (status != 0)
                {
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                }
                EmailDetailView result = (EmailDetailView)translator.GetObject(luaState, errorFunc + 1, typeof(EmailDetailView));
                LuaNative.lua_settop(luaState, errorFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// No arguments, one result converted to EmailView.
        /// </summary>
        public EmailView __Gen_Delegate_Imp324()
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr luaState = luaEnv.rawL;
                int errorFunc = LuaNative.load_error_func(luaState, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaNative.lua_getref(luaState, luaReference);
                int status = LuaNative.lua_pcall(luaState, 0, 1, errorFunc);
                if (status != 0)
                {
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                }
                EmailView result = (EmailView)translator.GetObject(luaState, errorFunc + 1, typeof(EmailView));
                LuaNative.lua_settop(luaState, errorFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Passes self and converts the single result to EmailCtrl.
        /// </summary>
        public EmailCtrl __Gen_Delegate_Imp325(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr luaState = luaEnv.rawL;
                int errorFunc = LuaNative.load_error_func(luaState, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaNative.lua_getref(luaState, luaReference);
                translator.PushAny(luaState, self);
                int status = LuaNative.lua_pcall(luaState, 1, 1, errorFunc);
                if (status != 0)
                {
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                }
                EmailCtrl result = (EmailCtrl)translator.GetObject(luaState, errorFunc + 1, typeof(EmailCtrl));
                LuaNative.lua_settop(luaState, errorFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Passes nine values (self plus eight parameters) and expects no result, so nothing is
        /// read back after the call. The push order is the order the Lua function receives its
        /// parameters.
        /// </summary>
        public void __Gen_Delegate_Imp326(object self, long _id, object _title, object _content, object _awards, bool _isRead, bool _isReceive, long _effectDate, long _expireDate)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr luaState = luaEnv.rawL;
                int errorFunc = LuaNative.load_error_func(luaState, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaNative.lua_getref(luaState, luaReference);
                translator.PushAny(luaState, self);
                // The long values go through lua_pushint64 rather than the integer push used for
                // int parameters, so their full 64-bit range is handed to Lua.
                LuaNative.lua_pushint64(luaState, _id);
                translator.PushAny(luaState, _title);
                translator.PushAny(luaState, _content);
                translator.PushAny(luaState, _awards);
                // The two bool flags are pushed as Lua booleans, not numbers.
                LuaNative.lua_pushboolean(luaState, _isRead);
                LuaNative.lua_pushboolean(luaState, _isReceive);
                LuaNative.lua_pushint64(luaState, _effectDate);
                LuaNative.lua_pushint64(luaState, _expireDate);
                // The 9 counts self plus the eight pushes above, and the 0 asks for no results.
                // For example, if the handler sits at 6, the function is at 7 and the arguments at
                // 8 to 16. After success, only the handler remains, at 6.
                int status = LuaNative.lua_pcall(luaState, 9, 0, errorFunc);
                if (status != 0)
                {
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                }
                // With no result on the stack, this settop removes just the handler, returning the
                // height to errorFunc - 1.
                LuaNative.lua_settop(luaState, errorFunc - 1);
            }
        }

        /// <summary>
        /// No arguments, one result converted to FiveDayView.
        /// </summary>
        public FiveDayView __Gen_Delegate_Imp327()
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr luaState = luaEnv.rawL;
                int errorFunc = LuaNative.load_error_func(luaState, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaNative.lua_getref(luaState, luaReference);
                int status = LuaNative.lua_pcall(luaState, 0, 1, errorFunc);
                if (status != 0)
                {
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                }
                FiveDayView result = (FiveDayView)translator.GetObject(luaState, errorFunc + 1, typeof(FiveDayView));
                LuaNative.lua_settop(luaState, errorFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Passes self and five parameters as six Lua values and expects no result.
        /// </summary>
        public void __Gen_Delegate_Imp328(object self, int _day, object _awards, int _isGet, object _iconid, object _showDes)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr luaState = luaEnv.rawL;
                int errorFunc = LuaNative.load_error_func(luaState, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaNative.lua_getref(luaState, luaReference);
                translator.PushAny(luaState, self);
                // _day and _isGet are plain ints and go through xlua_pushinteger. _isGet therefore
                // reaches Lua as a number, not a boolean.
                LuaNative.xlua_pushinteger(luaState, _day);
                // The object parameters are pushed by PushAny, which picks their Lua form from
                // their runtime types.
                translator.PushAny(luaState, _awards);
                LuaNative.xlua_pushinteger(luaState, _isGet);
                translator.PushAny(luaState, _iconid);
                translator.PushAny(luaState, _showDes);
                // The 6 counts self plus the five parameters pushed above.
                int status = LuaNative.lua_pcall(luaState, 6, 0, errorFunc);
                if (status != 0)
                {
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                }
                // Only the handler is left to remove, because the call requested no results.
                LuaNative.lua_settop(luaState, errorFunc - 1);
            }
        }

        /// <summary>
        /// No arguments, one result converted to GrassUpView.
        /// </summary>
        public GrassUpView __Gen_Delegate_Imp329()
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr luaState = luaEnv.rawL;
                int errorFunc = LuaNative.load_error_func(luaState, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaNative.lua_getref(luaState, luaReference);
                int status = LuaNative.lua_pcall(luaState, 0, 1, errorFunc);
                if (status != 0)
                {
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                }
                GrassUpView result = (GrassUpView)translator.GetObject(luaState, errorFunc + 1, typeof(GrassUpView));
                LuaNative.lua_settop(luaState, errorFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Passes self and converts the single result to GrassUpCtrl.
        /// </summary>
        public GrassUpCtrl __Gen_Delegate_Imp330(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr luaState = luaEnv.rawL;
                int errorFunc = LuaNative.load_error_func(luaState, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaNative.lua_getref(luaState, luaReference);
                translator.PushAny(luaState, self);
                int status = LuaNative.lua_pcall(luaState, 1, 1, errorFunc);
                if (status != 0)
                {
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                }
                GrassUpCtrl result = (GrassUpCtrl)translator.GetObject(luaState, errorFunc + 1, typeof(GrassUpCtrl));
                LuaNative.lua_settop(luaState, errorFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// No arguments, one result converted to IapShopView.
        /// </summary>
        public IapShopView __Gen_Delegate_Imp331()
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr luaState = luaEnv.rawL;
                int errorFunc = LuaNative.load_error_func(luaState, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaNative.lua_getref(luaState, luaReference);
                int status = LuaNative.lua_pcall(luaState, 0, 1, errorFunc);
                if (status != 0)
                {
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                }
                IapShopView result = (IapShopView)translator.GetObject(luaState, errorFunc + 1, typeof(IapShopView));
                LuaNative.lua_settop(luaState, errorFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Passes self and converts the single result to IapShopCtrl.
        /// </summary>
        public IapShopCtrl __Gen_Delegate_Imp332(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr luaState = luaEnv.rawL;
                int errorFunc = LuaNative.load_error_func(luaState, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaNative.lua_getref(luaState, luaReference);
                translator.PushAny(luaState, self);
                int status = LuaNative.lua_pcall(luaState, 1, 1, errorFunc);
                if (status != 0)
                {
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                }
                IapShopCtrl result = (IapShopCtrl)translator.GetObject(luaState, errorFunc + 1, typeof(IapShopCtrl));
                LuaNative.lua_settop(luaState, errorFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// No arguments, one result converted to MainMenuView.
        /// </summary>
        public MainMenuView __Gen_Delegate_Imp333()
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr luaState = luaEnv.rawL;
                int errorFunc = LuaNative.load_error_func(luaState, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaNative.lua_getref(luaState, luaReference);
                int status = LuaNative.lua_pcall(luaState, 0, 1, errorFunc);
                if (status != 0)
                {
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                }
                MainMenuView result = (MainMenuView)translator.GetObject(luaState, errorFunc + 1, typeof(MainMenuView));
                LuaNative.lua_settop(luaState, errorFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Passes self and converts the single result to TitleHandler.
        /// </summary>
        public TitleHandler __Gen_Delegate_Imp334(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr luaState = luaEnv.rawL;
                int errorFunc = LuaNative.load_error_func(luaState, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaNative.lua_getref(luaState, luaReference);
                translator.PushAny(luaState, self);
                int status = LuaNative.lua_pcall(luaState, 1, 1, errorFunc);
                if (status != 0)
                {
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                }
                TitleHandler result = (TitleHandler)translator.GetObject(luaState, errorFunc + 1, typeof(TitleHandler));
                LuaNative.lua_settop(luaState, errorFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// No arguments, one result converted to PhraseView.
        /// </summary>
        public PhraseView __Gen_Delegate_Imp335()
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr luaState = luaEnv.rawL;
                int errorFunc = LuaNative.load_error_func(luaState, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaNative.lua_getref(luaState, luaReference);
                int status = LuaNative.lua_pcall(luaState, 0, 1, errorFunc);
                if (status != 0)
                {
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                }
                PhraseView result = (PhraseView)translator.GetObject(luaState, errorFunc + 1, typeof(PhraseView));
                LuaNative.lua_settop(luaState, errorFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Passes self and converts the single result to PhraseCtrl.
        /// </summary>
        public PhraseCtrl __Gen_Delegate_Imp336(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr luaState = luaEnv.rawL;
                int errorFunc = LuaNative.load_error_func(luaState, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaNative.lua_getref(luaState, luaReference);
                translator.PushAny(luaState, self);
                int status = LuaNative.lua_pcall(luaState, 1, 1, errorFunc);
                if (status != 0)
                {
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                }
                PhraseCtrl result = (PhraseCtrl)translator.GetObject(luaState, errorFunc + 1, typeof(PhraseCtrl));
                LuaNative.lua_settop(luaState, errorFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// No arguments, one result converted to PropPackView.
        /// </summary>
        public PropPackView __Gen_Delegate_Imp337()
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr luaState = luaEnv.rawL;
                int errorFunc = LuaNative.load_error_func(luaState, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaNative.lua_getref(luaState, luaReference);
                int status = LuaNative.lua_pcall(luaState, 0, 1, errorFunc);
                if (status != 0)
                {
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                }
                PropPackView result = (PropPackView)translator.GetObject(luaState, errorFunc + 1, typeof(PropPackView));
                LuaNative.lua_settop(luaState, errorFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Passes self and converts the single result to PropPackCtrl.
        /// </summary>
        public PropPackCtrl __Gen_Delegate_Imp338(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr luaState = luaEnv.rawL;
                int errorFunc = LuaNative.load_error_func(luaState, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaNative.lua_getref(luaState, luaReference);
                translator.PushAny(luaState, self);
                int status = LuaNative.lua_pcall(luaState, 1, 1, errorFunc);
                if (status != 0)
                {
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                }
                PropPackCtrl result = (PropPackCtrl)translator.GetObject(luaState, errorFunc + 1, typeof(PropPackCtrl));
                LuaNative.lua_settop(luaState, errorFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Passes self and converts the single result to PropReadyCtrl.
        /// </summary>
        public PropReadyCtrl __Gen_Delegate_Imp339(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr luaState = luaEnv.rawL;
                int errorFunc = LuaNative.load_error_func(luaState, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaNative.lua_getref(luaState, luaReference);
                translator.PushAny(luaState, self);
                int status = LuaNative.lua_pcall(luaState, 1, 1, errorFunc);
                if (status != 0)
                {
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                }
                PropReadyCtrl result = (PropReadyCtrl)translator.GetObject(luaState, errorFunc + 1, typeof(PropReadyCtrl));
                LuaNative.lua_settop(luaState, errorFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// No arguments, one result converted to PropReadyView.
        /// </summary>
        public PropReadyView __Gen_Delegate_Imp340()
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr luaState = luaEnv.rawL;
                int errorFunc = LuaNative.load_error_func(luaState, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaNative.lua_getref(luaState, luaReference);
                int status = LuaNative.lua_pcall(luaState, 0, 1, errorFunc);
                if (status != 0)
                {
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                }
                PropReadyView result = (PropReadyView)translator.GetObject(luaState, errorFunc + 1, typeof(PropReadyView));
                LuaNative.lua_settop(luaState, errorFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Passes self, a float and an object as three arguments and expects no result.
        /// </summary>
        public void __Gen_Delegate_Imp341(object self, float price, object priceIcon)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr luaState = luaEnv.rawL;
                int errorFunc = LuaNative.load_error_func(luaState, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaNative.lua_getref(luaState, luaReference);
                translator.PushAny(luaState, self);
                // The float goes through lua_pushnumber, so Lua receives price as a number value
                // rather than an integer.
                LuaNative.lua_pushnumber(luaState, price);
                translator.PushAny(luaState, priceIcon);
                // The 3 counts self, price and priceIcon, and the 0 means nothing is left to read
                // after success.
                int status = LuaNative.lua_pcall(luaState, 3, 0, errorFunc);
                if (status != 0)
                {
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                }
                LuaNative.lua_settop(luaState, errorFunc - 1);
            }
        }

        /// <summary>
        /// Passes self and returns a RankListView. A separate method below returns the same type
        /// from a call with no arguments; the two differ only in whether self is pushed and in the
        /// argument count given to pcall.
        /// </summary>
        public RankListView __Gen_Delegate_Imp342(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr luaState = luaEnv.rawL;
                int errorFunc = LuaNative.load_error_func(luaState, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaNative.lua_getref(luaState, luaReference);
                translator.PushAny(luaState, self);
                // The argument count of 1 here matches the single PushAny, while the no-argument
                // variant below passes 0.
                int status = LuaNative.lua_pcall(luaState, 1, 1, errorFunc);
                if (status != 0)
                {
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                }
                RankListView result = (RankListView)translator.GetObject(luaState, errorFunc + 1, typeof(RankListView));
                LuaNative.lua_settop(luaState, errorFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// No arguments, one result converted to RankListDetailView.
        /// </summary>
        public RankListDetailView __Gen_Delegate_Imp343()
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr luaState = luaEnv.rawL;
                int errorFunc = LuaNative.load_error_func(luaState, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaNative.lua_getref(luaState, luaReference);
                int status = LuaNative.lua_pcall(luaState, 0, 1, errorFunc);
                if (status != 0)
                {
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                }
                RankListDetailView result = (RankListDetailView)translator.GetObject(luaState, errorFunc + 1, typeof(RankListDetailView));
                LuaNative.lua_settop(luaState, errorFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Returns RankListView like the self-taking method above, but pushes nothing after the
        /// function and tells pcall 0 arguments.
        /// </summary>
        public RankListView __Gen_Delegate_Imp344()
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr luaState = luaEnv.rawL;
                int errorFunc = LuaNative.load_error_func(luaState, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaNative.lua_getref(luaState, luaReference);
                int status = LuaNative.lua_pcall(luaState, 0, 1, errorFunc);
                if (status != 0)
                {
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                }
                RankListView result = (RankListView)translator.GetObject(luaState, errorFunc + 1, typeof(RankListView));
                LuaNative.lua_settop(luaState, errorFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Passes self and converts the single result to RankListCtrl.
        /// </summary>
        public RankListCtrl __Gen_Delegate_Imp345(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr luaState = luaEnv.rawL;
                int errorFunc = LuaNative.load_error_func(luaState, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaNative.lua_getref(luaState, luaReference);
                translator.PushAny(luaState, self);
                int status = LuaNative.lua_pcall(luaState, 1, 1, errorFunc);
                if (status != 0)
                {
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                }
                RankListCtrl result = (RankListCtrl)translator.GetObject(luaState, errorFunc + 1, typeof(RankListCtrl));
                LuaNative.lua_settop(luaState, errorFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// No arguments, one result converted to ReadyFightView.
        /// </summary>
        public ReadyFightView __Gen_Delegate_Imp346()
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr luaState = luaEnv.rawL;
                int errorFunc = LuaNative.load_error_func(luaState, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaNative.lua_getref(luaState, luaReference);
                int status = LuaNative.lua_pcall(luaState, 0, 1, errorFunc);
                if (status != 0)
                {
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                }
                ReadyFightView result = (ReadyFightView)translator.GetObject(luaState, errorFunc + 1, typeof(ReadyFightView));
                LuaNative.lua_settop(luaState, errorFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Passes self and converts the single result to ReadyFightCtrl. As in every method here,
        /// the value is read from errorFunc + 1 before the stack is reset to errorFunc - 1.
        /// </summary>
        public ReadyFightCtrl __Gen_Delegate_Imp347(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr luaState = luaEnv.rawL;
                int errorFunc = LuaNative.load_error_func(luaState, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaNative.lua_getref(luaState, luaReference);
                translator.PushAny(luaState, self);
                int status = LuaNative.lua_pcall(luaState, 1, 1, errorFunc);
                if (status != 0)
                {
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                }
                ReadyFightCtrl result = (ReadyFightCtrl)translator.GetObject(luaState, errorFunc + 1, typeof(ReadyFightCtrl));
                LuaNative.lua_settop(luaState, errorFunc - 1);
                return result;
            }
        }
    }
}
