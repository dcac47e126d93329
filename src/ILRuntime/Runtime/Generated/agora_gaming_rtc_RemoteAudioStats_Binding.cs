/*
 * Lets interpreted script code work with the RemoteAudioStats struct by registering native
 * accessors for each of its nine fields, a clone hook and a default-instance factory with the
 * ILRuntime AppDomain. Register must run on the domain before scripts touch the type. Each field
 * pairs a getter, which unboxes the incoming object and returns the field boxed anew, with a
 * setter that pins the boxed struct and writes through a raw pointer so the change lands inside
 * that same box. WriteBackInstance copies a modified struct back to whatever stack slot, field or
 * array element an interpreter stack entry refers to.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;

using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Marked unsafe because the setters write through a pointer into a pinned box and
    /// WriteBackInstance dereferences StackObject pointers.
    /// </summary>
    unsafe class agora_gaming_rtc_RemoteAudioStats_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly keeps inherited members out of the lookup, and NonPublic lets the
            // lookup also bind non-public fields.
            BindingFlags flag = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(agora_gaming_rtc.RemoteAudioStats);

            // The single field variable is reassigned per field, so each getter and setter pair is
            // registered against its FieldInfo before the next lookup replaces it.
            field = type.GetField("uid", flag);
            app.RegisterCLRFieldGetter(field, get_uid_0);
            app.RegisterCLRFieldSetter(field, set_uid_0);
            field = type.GetField("quality", flag);
            app.RegisterCLRFieldGetter(field, get_quality_1);
            app.RegisterCLRFieldSetter(field, set_quality_1);
            field = type.GetField("networkTransportDelay", flag);
            app.RegisterCLRFieldGetter(field, get_networkTransportDelay_2);
            app.RegisterCLRFieldSetter(field, set_networkTransportDelay_2);
            field = type.GetField("audioLossRate", flag);
            app.RegisterCLRFieldGetter(field, get_audioLossRate_3);
            app.RegisterCLRFieldSetter(field, set_audioLossRate_3);
            field = type.GetField("numChannels", flag);
            app.RegisterCLRFieldGetter(field, get_numChannels_4);
            app.RegisterCLRFieldSetter(field, set_numChannels_4);
            field = type.GetField("receivedSampleRate", flag);
            app.RegisterCLRFieldGetter(field, get_receivedSampleRate_5);
            app.RegisterCLRFieldSetter(field, set_receivedSampleRate_5);
            field = type.GetField("receivedBitrate", flag);
            app.RegisterCLRFieldGetter(field, get_receivedBitrate_6);
            app.RegisterCLRFieldSetter(field, set_receivedBitrate_6);
            field = type.GetField("totalFrozenTime", flag);
            app.RegisterCLRFieldGetter(field, get_totalFrozenTime_7);
            app.RegisterCLRFieldSetter(field, set_totalFrozenTime_7);
            field = type.GetField("frozenRate", flag);
            app.RegisterCLRFieldGetter(field, get_frozenRate_8);
            app.RegisterCLRFieldSetter(field, set_frozenRate_8);


            // Cloning goes through PerformMemberwiseClone below, which relies on unbox and rebox
            // semantics instead of reflection.
            app.RegisterCLRMemberwiseClone(type, PerformMemberwiseClone);

            // A parameterless struct construction zeroes every field, so a default instance starts
            // with uid 0 and all counters and rates at 0.
            app.RegisterCLRCreateDefaultInstance(type, () => new agora_gaming_rtc.RemoteAudioStats());

        }

        /// <summary>
        /// Takes the struct by ref and stores it into the location the stack entry points at,
        /// chosen by the entry's ObjectType.
        /// </summary>
        static void WriteBackInstance(ILRuntime.Runtime.Enviorment.AppDomain __domain, StackObject* ptr_of_this_method, IList<object> __mStack, ref agora_gaming_rtc.RemoteAudioStats instance_of_this_method)
        {
            // Follows a by-reference entry to its final target, so the switch below sees the real
            // storage kind and not the reference wrapper.
            ptr_of_this_method = ILIntepreter.GetObjectAndResolveReference(ptr_of_this_method);
            switch(ptr_of_this_method->ObjectType)
            {
                case ObjectTypes.Object:
                    {
                        // For a plain object entry, Value is the index of the slot in the managed
                        // object list, which is overwritten with the new struct.
                        __mStack[ptr_of_this_method->Value] = instance_of_this_method;
                    }
                    break;
                case ObjectTypes.FieldReference:
                    {
                        var instance_of_arrayReference = __mStack[ptr_of_this_method->Value];
                        // An interpreted object is updated through its field indexer, while a CLR
                        // object goes through its CLRType with the container passed by ref, so a
                        // boxed container receives the write.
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
                        // Here Value holds a type id rather than a stack index, and ValueLow holds
                        // the static field index within that type.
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
                        // For an array entry, Value locates the array in the managed list and
                        // ValueLow is the element index, so Value 3 and ValueLow 2 would replace
                        // element 2 of the array held in slot 3.
                        var instance_of_arrayReference = __mStack[ptr_of_this_method->Value] as agora_gaming_rtc.RemoteAudioStats[];
                        instance_of_arrayReference[ptr_of_this_method->ValueLow] = instance_of_this_method;
                    }
                    // There is no default case, so an entry of any other ObjectType leaves
                    // everything unchanged.
                    break;
            }
        }


        /// <summary>
        /// The cast unboxes o, so a null o throws NullReferenceException and an object of another
        /// type throws InvalidCastException.
        /// </summary>
        static object get_uid_0(ref object o)
        {
            return ((agora_gaming_rtc.RemoteAudioStats)o).uid;
        }

        /// <summary>
        /// Pinning keeps the box from moving while its address is used, so the assignment changes
        /// the struct inside the box that o refers to; unboxing into a local and assigning would
        /// change only a copy.
        /// </summary>
        static void set_uid_0(ref object o, object v)
        {
            GCHandle handle = GCHandle.Alloc(o, GCHandleType.Pinned);
            ((agora_gaming_rtc.RemoteAudioStats*)(void*)handle.AddrOfPinnedObject())->uid = (System.UInt32)v;
            // Releasing the handle lets the collector move or reclaim the box again.
            handle.Free();
        }
        static object get_quality_1(ref object o)
        {
            return ((agora_gaming_rtc.RemoteAudioStats)o).quality;
        }

        /// <summary>
        /// This setter and those after it follow the uid pattern, but each requires v to be a boxed
        /// Int32.
        /// </summary>
        static void set_quality_1(ref object o, object v)
        {
            GCHandle handle = GCHandle.Alloc(o, GCHandleType.Pinned);
            ((agora_gaming_rtc.RemoteAudioStats*)(void*)handle.AddrOfPinnedObject())->quality = (System.Int32)v;
            handle.Free();
        }
        static object get_networkTransportDelay_2(ref object o)
        {
            return ((agora_gaming_rtc.RemoteAudioStats)o).networkTransportDelay;
        }

        static void set_networkTransportDelay_2(ref object o, object v)
        {
            GCHandle handle = GCHandle.Alloc(o, GCHandleType.Pinned);
            ((agora_gaming_rtc.RemoteAudioStats*)(void*)handle.AddrOfPinnedObject())->networkTransportDelay = (System.Int32)v;
            handle.Free();
        }
        static object get_audioLossRate_3(ref object o)
        {
            return ((agora_gaming_rtc.RemoteAudioStats)o).audioLossRate;
        }

        static void set_audioLossRate_3(ref object o, object v)
        {
            GCHandle handle = GCHandle.Alloc(o, GCHandleType.Pinned);
            ((agora_gaming_rtc.RemoteAudioStats*)(void*)handle.AddrOfPinnedObject())->audioLossRate = (System.Int32)v;
            handle.Free();
        }
        static object get_numChannels_4(ref object o)
        {
            return ((agora_gaming_rtc.RemoteAudioStats)o).numChannels;
        }

        static void set_numChannels_4(ref object o, object v)
        {
            GCHandle handle = GCHandle.Alloc(o, GCHandleType.Pinned);
            ((agora_gaming_rtc.RemoteAudioStats*)(void*)handle.AddrOfPinnedObject())->numChannels = (System.Int32)v;
            handle.Free();
        }
        static object get_receivedSampleRate_5(ref object o)
        {
            return ((agora_gaming_rtc.RemoteAudioStats)o).receivedSampleRate;
        }

        static void set_receivedSampleRate_5(ref object o, object v)
        {
            GCHandle handle = GCHandle.Alloc(o, GCHandleType.Pinned);
            ((agora_gaming_rtc.RemoteAudioStats*)(void*)handle.AddrOfPinnedObject())->receivedSampleRate = (System.Int32)v;
            handle.Free();
        }
        static object get_receivedBitrate_6(ref object o)
        {
            return ((agora_gaming_rtc.RemoteAudioStats)o).receivedBitrate;
        }

        static void set_receivedBitrate_6(ref object o, object v)
        {
            GCHandle handle = GCHandle.Alloc(o, GCHandleType.Pinned);
            ((agora_gaming_rtc.RemoteAudioStats*)(void*)handle.AddrOfPinnedObject())->receivedBitrate = (System.Int32)v;
            handle.Free();
        }
        static object get_totalFrozenTime_7(ref object o)
        {
            return ((agora_gaming_rtc.RemoteAudioStats)o).totalFrozenTime;
        }

        static void set_totalFrozenTime_7(ref object o, object v)
        {
            GCHandle handle = GCHandle.Alloc(o, GCHandleType.Pinned);
            ((agora_gaming_rtc.RemoteAudioStats*)(void*)handle.AddrOfPinnedObject())->totalFrozenTime = (System.Int32)v;
            handle.Free();
        }
        static object get_frozenRate_8(ref object o)
        {
            return ((agora_gaming_rtc.RemoteAudioStats)o).frozenRate;
        }

        static void set_frozenRate_8(ref object o, object v)
        {
            GCHandle handle = GCHandle.Alloc(o, GCHandleType.Pinned);
            ((agora_gaming_rtc.RemoteAudioStats*)(void*)handle.AddrOfPinnedObject())->frozenRate = (System.Int32)v;
            handle.Free();
        }



        /// <summary>
        /// The cast unboxes a copy of the struct and the return boxes it again, so the result is a
        /// separate box with the same field values, and writes through the setters to one box leave
        /// the other unchanged.
        /// </summary>
        static object PerformMemberwiseClone(ref object o)
        {
            var res = (agora_gaming_rtc.RemoteAudioStats)o;
            return res;
        }



    }
}
