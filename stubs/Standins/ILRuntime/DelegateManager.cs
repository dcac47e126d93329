// Stand-in for ILRuntime's DelegateManager. A script function reaches native code as the Action or
// Func of its registered shape; ConvertToDelegate, the interpreter's part, then wraps it in the
// native delegate type through that type's convertor. Registering a shape twice is accepted.
using System;
using System.Collections.Generic;

namespace ILRuntime.Runtime.Enviorment
{
    public class DelegateManager
    {
        private readonly HashSet<Type> mShapes = new HashSet<Type> { typeof(Action) };
        private readonly Dictionary<Type, Func<Delegate, Delegate>> mConvertors = new Dictionary<Type, Func<Delegate, Delegate>>();

        public void RegisterMethodDelegate<T1>()
        {
            mShapes.Add(typeof(Action<T1>));
        }

        public void RegisterMethodDelegate<T1, T2>()
        {
            mShapes.Add(typeof(Action<T1, T2>));
        }

        public void RegisterMethodDelegate<T1, T2, T3>()
        {
            mShapes.Add(typeof(Action<T1, T2, T3>));
        }

        public void RegisterMethodDelegate<T1, T2, T3, T4>()
        {
            mShapes.Add(typeof(Action<T1, T2, T3, T4>));
        }

        public void RegisterFunctionDelegate<T1, T2, TResult>()
        {
            mShapes.Add(typeof(Func<T1, T2, TResult>));
        }

        public void RegisterDelegateConvertor<T>(Func<Delegate, Delegate> action)
        {
            mConvertors[typeof(T)] = action;
        }

        public Delegate ConvertToDelegate(Type clrDelegateType, Delegate scriptDelegate)
        {
            if (!mShapes.Contains(scriptDelegate.GetType()))
                throw new KeyNotFoundException("Cannot find delegate adapter for " + scriptDelegate.GetType() + ", please register it");
            if (clrDelegateType == scriptDelegate.GetType()) return scriptDelegate;
            if (!mConvertors.TryGetValue(clrDelegateType, out var convertor))
                throw new KeyNotFoundException("Cannot find convertor for " + clrDelegateType + ", please register it");
            return convertor(scriptDelegate);
        }
    }
}
