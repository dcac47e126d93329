/*
 * Redirects script calls to VideoSurface.SetEnable(bool) and SetForUser(uint) into native
 * handlers, so the interpreter invokes the real methods directly on the CLR instance. Each handler
 * reads the argument from the top stack slot and the instance from the slot below it, frees the
 * instance slot, makes the call and returns the new stack top. Register must run on the domain
 * before scripts make these calls.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe class agora_gaming_rtc_VideoSurface_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(agora_gaming_rtc.VideoSurface);
            args = new Type[]{typeof(System.Boolean)};
            // Passing the exact parameter types picks that single overload, and the same holds for
            // SetForUser below.
            method = type.GetMethod("SetEnable", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetEnable_0);
            args = new Type[]{typeof(System.UInt32)};
            method = type.GetMethod("SetForUser", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetForUser_1);


        }


        static StackObject* SetEnable_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // A void instance call consumes both the instance and the argument, so the returned
            // stack top is the slot the instance occupied.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // Only a stored 1 reads as true; 0 and any other value give false.
            System.Boolean @value = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            agora_gaming_rtc.VideoSurface instance_of_this_method = (agora_gaming_rtc.VideoSurface)typeof(agora_gaming_rtc.VideoSurface).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Frees the instance slot's entry in the managed list once the object has been read,
            // before the call is made.
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetEnable(@value);

            return __ret;
        }

        static StackObject* SetForUser_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The slot value is converted without range checking, so a slot holding -1 yields uid
            // 4294967295.
            System.UInt32 @uid = (System.UInt32)ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            agora_gaming_rtc.VideoSurface instance_of_this_method = (agora_gaming_rtc.VideoSurface)typeof(agora_gaming_rtc.VideoSurface).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetForUser(@uid);

            return __ret;
        }



    }
}
