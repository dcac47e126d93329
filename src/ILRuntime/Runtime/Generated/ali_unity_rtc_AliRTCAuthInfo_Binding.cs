/*
 * Registers AliRTCAuthInfo with the ILRuntime AppDomain for cloning and creation of default
 * instances, pairing no field accessors or method redirections with it. Register must be called on
 * the domain before scripts use the type. WriteBackInstance resolves an interpreter stack entry
 * and, depending on whether it names a stack slot, an instance field, a static field or an array
 * element, writes the given value into that location.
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
    unsafe class ali_unity_rtc_AliRTCAuthInfo_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(ali_unity_rtc.AliRTCAuthInfo);



            // The clone hook hands back whatever PerformMemberwiseClone produces, so copy
            // behaviour depends on whether the type is a value type.
            app.RegisterCLRMemberwiseClone(type, PerformMemberwiseClone);

            // New default instances come from the parameterless constructor through this lambda.
            app.RegisterCLRCreateDefaultInstance(type, () => new ali_unity_rtc.AliRTCAuthInfo());

        }

        static void WriteBackInstance(ILRuntime.Runtime.Enviorment.AppDomain __domain, StackObject* ptr_of_this_method, IList<object> __mStack, ref ali_unity_rtc.AliRTCAuthInfo instance_of_this_method)
        {
            // A by-reference entry is followed to its final storage before the storage kind is
            // examined.
            ptr_of_this_method = ILIntepreter.GetObjectAndResolveReference(ptr_of_this_method);
            switch(ptr_of_this_method->ObjectType)
            {
                case ObjectTypes.Object:
                    {
                        __mStack[ptr_of_this_method->Value] = instance_of_this_method;
                    }
                    break;
                case ObjectTypes.FieldReference:
                    {
                        var instance_of_arrayReference = __mStack[ptr_of_this_method->Value];
                        // The field index in ValueLow is applied through the interpreted object's
                        // indexer or, for a CLR object, through its CLRType, which receives the
                        // container by ref so a boxed value-type container is updated.
                        if(instance_of_arrayReference is ILTypeInstance)
                        {
                            ((ILTypeInstance)instance_of_arrayReference)[ptr_of_this_method->ValueLow] = instance_of_this_method;
                        }
                        else
                        {
                            var t = __domain.GetType(instance_of_arrayReference.GetType()) as CLRType;
                            t.SetFieldValue(ptr_of_this_method->ValueLow, ref instance_of_arrayReference, instance_of_this_method);
                        }
                    }
                    break;
                case ObjectTypes.StaticFieldReference:
                    {
                        // For static fields the entry's Value identifies the owning type, and
                        // ILType and CLRType each keep static values in their own store.
                        var t = __domain.GetType(ptr_of_this_method->Value);
                        if(t is ILType)
                        {
                            ((ILType)t).StaticInstance[ptr_of_this_method->ValueLow] = instance_of_this_method;
                        }
                        else
                        {
                            ((CLRType)t).SetStaticFieldValue(ptr_of_this_method->ValueLow, instance_of_this_method);
                        }
                    }
                    break;
                 case ObjectTypes.ArrayReference:
                    {
                        var instance_of_arrayReference = __mStack[ptr_of_this_method->Value] as ali_unity_rtc.AliRTCAuthInfo[];
                        // The array is taken from slot Value of the managed list and the element
                        // at index ValueLow is replaced.
                        instance_of_arrayReference[ptr_of_this_method->ValueLow] = instance_of_this_method;
                    }
                    break;
            }
        }


        /// <summary>
        /// For a value type the cast and return produce a fresh boxed copy; for a class the caller
        /// gets back the same reference.
        /// </summary>
        static object PerformMemberwiseClone(ref object o)
        {
            var res = (ali_unity_rtc.AliRTCAuthInfo)o;
            return res;
        }



    }
}
