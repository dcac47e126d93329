// Stand-in for ILRuntime's interpreter stack: StackObject slots, the managed object list beside them,
// and ILIntepreter, whose Invoke lays an instance and its arguments on a stack and calls the
// redirection registered for the method, as the interpreter does when a script calls it.
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Stack
{
    public enum ObjectTypes
    {
        Null,
        Integer,
        Object,
        FieldReference,
        StaticFieldReference,
        ArrayReference,
    }

    public struct StackObject
    {
        public ObjectTypes ObjectType;
        public int Value;
        public int ValueLow;

        public static unsafe object ToObject(StackObject* esp, Enviorment.AppDomain appdomain, IList<object> mStack)
        {
            switch (esp->ObjectType)
            {
                case ObjectTypes.Integer:
                    return esp->Value;
                case ObjectTypes.Object:
                    return mStack[esp->Value];
                default:
                    return null;
            }
        }
    }
}

namespace ILRuntime.Runtime.Intepreter
{
    public unsafe class ILIntepreter
    {
        private readonly List<object> mStack = new List<object>();

        public ILIntepreter(Enviorment.AppDomain domain)
        {
            AppDomain = domain;
        }

        public Enviorment.AppDomain AppDomain { get; }

        public static StackObject* Minus(StackObject* a, int b)
        {
            return a - b;
        }

        // The stand-in's stack holds no references to other slots, so a slot is its own storage.
        public static StackObject* GetObjectAndResolveReference(StackObject* esp)
        {
            return esp;
        }

        public void Free(StackObject* esp)
        {
            if (esp->ObjectType == ObjectTypes.Object) mStack[esp->Value] = null;
            esp->ObjectType = ObjectTypes.Null;
        }

        /// <summary>
        /// Integers and bools go into a slot's Value as the interpreter stores them (a bool as 1 or
        /// 0); anything else goes into the managed list, the slot holding its index.
        /// </summary>
        public void Invoke(MethodBase method, object instance, params object[] args)
        {
            var slots = new StackObject[args.Length + 1];
            fixed (StackObject* bottom = slots)
            {
                Push(bottom, instance);
                for (int i = 0; i < args.Length; i++) Push(bottom + i + 1, args[i]);
                AppDomain.RedirectMap[method](this, bottom + slots.Length, mStack, new CLR.Method.CLRMethod(), false);
            }
        }

        private void Push(StackObject* slot, object value)
        {
            if (value is int || value is bool)
            {
                slot->ObjectType = ObjectTypes.Integer;
                slot->Value = value is bool flag ? (flag ? 1 : 0) : (int)value;
                return;
            }
            slot->ObjectType = ObjectTypes.Object;
            slot->Value = mStack.Count;
            mStack.Add(value);
        }
    }

    public class ILTypeInstance
    {
        private readonly Dictionary<int, object> mFields = new Dictionary<int, object>();

        public object this[int index]
        {
            get { return mFields[index]; }
            set { mFields[index] = value; }
        }
    }
}
