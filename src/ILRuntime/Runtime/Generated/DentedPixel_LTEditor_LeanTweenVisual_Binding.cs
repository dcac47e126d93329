/*
 * Registers ILRuntime redirections for two parameterless instance methods of LeanTweenVisual,
 * buildAllTweensAgainNow and play. Register looks up each method by name with an empty parameter
 * list and maps it to its handler. Each handler reads the target object from the top interpreter
 * stack slot, frees that slot, calls the method on the CLR object and returns that same slot as
 * the new stack top, because the methods are void and push nothing.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class DentedPixel_LTEditor_LeanTweenVisual_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookup to members declared on LeanTweenVisual itself, so
            // inherited methods with the same name are not matched.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(DentedPixel.LTEditor.LeanTweenVisual);
            // The empty type array selects the overload that takes no parameters.
            args = new Type[]{};
            method = type.GetMethod("buildAllTweensAgainNow", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, buildAllTweensAgainNow_0);
            args = new Type[]{};
            method = type.GetMethod("play", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, play_1);


        }


        static StackObject* buildAllTweensAgainNow_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // With only the receiver on the stack, the new top after the call is esp minus one,
            // the slot the receiver occupied.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            DentedPixel.LTEditor.LeanTweenVisual instance_of_this_method = (DentedPixel.LTEditor.LeanTweenVisual)typeof(DentedPixel.LTEditor.LeanTweenVisual).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The slot is released before the call; the local reference keeps the object for the
            // call.
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.buildAllTweensAgainNow();

            return __ret;
        }

        static StackObject* play_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            DentedPixel.LTEditor.LeanTweenVisual instance_of_this_method = (DentedPixel.LTEditor.LeanTweenVisual)typeof(DentedPixel.LTEditor.LeanTweenVisual).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Same pattern as the other handler: release the receiver slot, then invoke.
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.play();

            return __ret;
        }



    }
}
