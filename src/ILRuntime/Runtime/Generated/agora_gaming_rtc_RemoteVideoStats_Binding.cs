/*
 * Registers RemoteVideoStats with the ILRuntime AppDomain for cloning and default construction
 * only; it pairs no field getters or setters with the type. Register has to run on the domain
 * before scripts use the type. WriteBackInstance stores a modified value back into the slot,
 * field, static field or array element that an interpreter stack entry resolves to, choosing the
 * path from the entry's ObjectType.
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
    unsafe class agora_gaming_rtc_RemoteVideoStats_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(agora_gaming_rtc.RemoteVideoStats);



            // Whatever PerformMemberwiseClone returns is what the interpreter receives as the
            // clone of this type.
            app.RegisterCLRMemberwiseClone(type, PerformMemberwiseClone);

            // The factory lambda supplies the value built by the parameterless constructor
            // whenever the domain asks for a default instance.
            app.RegisterCLRCreateDefaultInstance(type, () => new agora_gaming_rtc.RemoteVideoStats());

        }

        static void WriteBackInstance(ILRuntime.Runtime.Enviorment.AppDomain __domain, StackObject* ptr_of_this_method, IList<object> __mStack, ref agora_gaming_rtc.RemoteVideoStats instance_of_this_method)
        {
            // Resolving first means a by-reference entry is followed to the storage it finally
            // points at.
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
                        // Interpreted instances take the value through their field indexer at
                        // index ValueLow; other objects are written through their CLRType, with
                        // the container passed by ref so a value-type container is updated in
                        // place.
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
                        // Value is read as a type id in this case, with ValueLow naming the static
                        // field.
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
                        var instance_of_arrayReference = __mStack[ptr_of_this_method->Value] as agora_gaming_rtc.RemoteVideoStats[];
                        // ValueLow is the element index, so ValueLow 0 replaces the first element
                        // of the array stored at slot Value.
                        instance_of_arrayReference[ptr_of_this_method->ValueLow] = instance_of_this_method;
                    }
                    break;
            }
        }


        /// <summary>
        /// If RemoteVideoStats is a value type, the cast unboxes a copy and returning it boxes a
        /// new one; if it is a class, the same reference comes back.
        /// </summary>
        static object PerformMemberwiseClone(ref object o)
        {
            var res = (agora_gaming_rtc.RemoteVideoStats)o;
            return res;
        }



    }
}
