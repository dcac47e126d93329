// Stand-in for ILRuntime's AppDomain. Instead of interpreting the hotfix assembly it loads it and
// invokes its methods natively through reflection. It keeps what the registrations hand it (method
// redirections, field getters and setters, clone and default-instance makers, delegate shapes and
// convertors) where the interpreter's part in ILIntepreter and DelegateManager reads them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.Runtime.Intepreter;

namespace ILRuntime.Runtime.Enviorment
{
    public unsafe delegate Stack.StackObject* CLRRedirectionDelegate(ILIntepreter intp, Stack.StackObject* esp, IList<object> mStack, CLR.Method.CLRMethod method, bool isNewObj);
    public delegate object CLRFieldGetterDelegate(ref object target);
    public delegate void CLRFieldSetterDelegate(ref object target, object value);
    public delegate object CLRMemberwiseCloneDelegate(ref object target);
    public delegate object CLRCreateDefaultInstanceDelegate();

    public class AppDomain
    {
        private readonly List<Assembly> mAssemblies = new List<Assembly>();
        private readonly List<CLRType> mTypes = new List<CLRType>();

        public DelegateManager DelegateManager { get; } = new DelegateManager();
        public Dictionary<MethodBase, CLRRedirectionDelegate> RedirectMap { get; } = new Dictionary<MethodBase, CLRRedirectionDelegate>();
        public Dictionary<FieldInfo, CLRFieldGetterDelegate> FieldGetterMap { get; } = new Dictionary<FieldInfo, CLRFieldGetterDelegate>();
        public Dictionary<FieldInfo, CLRFieldSetterDelegate> FieldSetterMap { get; } = new Dictionary<FieldInfo, CLRFieldSetterDelegate>();
        public Dictionary<Type, CLRMemberwiseCloneDelegate> MemberwiseCloneMap { get; } = new Dictionary<Type, CLRMemberwiseCloneDelegate>();
        public Dictionary<Type, CLRCreateDefaultInstanceDelegate> CreateDefaultInstanceMap { get; } = new Dictionary<Type, CLRCreateDefaultInstanceDelegate>();

        public void LoadAssembly(Stream stream)
        {
            var memory = new MemoryStream();
            stream.CopyTo(memory);
            mAssemblies.Add(Assembly.Load(memory.ToArray()));
        }

        public object Invoke(string type, string method, object instance, params object[] p)
        {
            foreach (var assembly in mAssemblies)
            {
                var found = assembly.GetType(type);
                if (found == null) continue;
                var flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;
                return found.GetMethod(method, flags).Invoke(instance, flags | BindingFlags.DoNotWrapExceptions, null, p, null);
            }
            throw new TypeLoadException("Cannot find type " + type + " in the loaded assemblies");
        }

        public IType GetType(Type type)
        {
            var found = mTypes.Find(t => t.TypeForCLR == type);
            if (found != null) return found;
            mTypes.Add(new CLRType(type));
            return mTypes[mTypes.Count - 1];
        }

        public IType GetType(int hash)
        {
            // The hash here is a position in the list of types handed out, unlike ILRuntime, which
            // looks types up by hash; unknown values throw here instead of giving null.
            return mTypes[hash];
        }

        // A null member means the binding's lookup found nothing; it is skipped, as the runtime does.
        public void RegisterCLRMethodRedirection(MethodBase method, CLRRedirectionDelegate func)
        {
            if (method != null) RedirectMap[method] = func;
        }

        public void RegisterCLRFieldGetter(FieldInfo field, CLRFieldGetterDelegate getter)
        {
            if (field != null) FieldGetterMap[field] = getter;
        }

        public void RegisterCLRFieldSetter(FieldInfo field, CLRFieldSetterDelegate setter)
        {
            if (field != null) FieldSetterMap[field] = setter;
        }

        public void RegisterCLRMemberwiseClone(Type type, CLRMemberwiseCloneDelegate func)
        {
            MemberwiseCloneMap[type] = func;
        }

        public void RegisterCLRCreateDefaultInstance(Type type, CLRCreateDefaultInstanceDelegate func)
        {
            CreateDefaultInstanceMap[type] = func;
        }
    }
}
