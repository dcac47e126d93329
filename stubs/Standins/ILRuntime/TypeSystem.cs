// Stand-in for ILRuntime's type system, method handle and CLR helpers: the shapes the generated
// bindings name. All types here are native, so a CLRType sets fields through reflection and script
// types (ILType) hold only their static fields.
using System;
using System.Reflection;
using ILRuntime.Runtime.Intepreter;

namespace ILRuntime.CLR.TypeSystem
{
    public interface IType
    {
    }

    public class ILType : IType
    {
        public ILTypeInstance StaticInstance { get; } = new ILTypeInstance();
    }

    public class CLRType : IType
    {
        private readonly FieldInfo[] mFields;

        public CLRType(Type clrType)
        {
            TypeForCLR = clrType;
            mFields = clrType.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance);
        }

        public Type TypeForCLR { get; }

        public void SetFieldValue(int hash, ref object target, object value)
        {
            mFields[hash].SetValue(target, value);
        }

        public void SetStaticFieldValue(int hash, object value)
        {
            mFields[hash].SetValue(null, value);
        }
    }
}

namespace ILRuntime.CLR.Method
{
    public class CLRMethod
    {
    }
}

namespace ILRuntime.CLR.Utils
{
    public static class Extensions
    {
        // Objects on the stand-in's stack are native already, so they need no conversion.
        public static object CheckCLRTypes(this Type pt, object obj)
        {
            return obj;
        }
    }
}
