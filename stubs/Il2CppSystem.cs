// Stand-in for the game's generated Il2CppSystem proxies (mscorlib): Object, and the reflection
// members that close generic classes and methods, over the stand-in host in Il2CppHost.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using Il2CppHost;
using Il2CppInterop.Runtime.InteropTypes;
using Il2CppInterop.Runtime.InteropTypes.Arrays;

namespace Il2CppSystem
{
    public class Object : Il2CppObjectBase
    {
        public Object(IntPtr pointer) : base(pointer)
        {
        }
    }

    public struct RuntimeTypeHandle
    {
        public IntPtr value;
    }

    public class Type : Object
    {
        public Type(IntPtr pointer) : base(pointer)
        {
        }

        public RuntimeTypeHandle TypeHandle => new RuntimeTypeHandle { value = Host.Get(Pointer, "handle") };

        public static Type internal_from_handle(IntPtr handle)
        {
            return new Type(Host.Reflect(NativeHandle.From<NativeClass>(handle)));
        }

        /// <summary>
        /// Closes the class over however many type arguments it is given, with no checks, unlike
        /// .NET, which throws when the type is no generic definition or the argument count differs.
        /// </summary>
        public Type MakeGenericType(Il2CppReferenceArray<Type> typeArguments)
        {
            return new Type(Host.Reflect(Host.Reflected<NativeClass>(Pointer).MakeGeneric(Host.TypeArguments(typeArguments.Pointer))));
        }
    }
}

namespace Il2CppSystem.Reflection
{
    public class MethodInfo : Object
    {
        public MethodInfo(IntPtr pointer) : base(pointer)
        {
        }

        /// <summary>
        /// No check here either, unlike .NET, which throws on a non-generic method or a wrong
        /// argument count.
        /// </summary>
        public MethodInfo MakeGenericMethod(Il2CppReferenceArray<Type> typeArguments)
        {
            return new MethodInfo(Host.Reflect(Host.Reflected<NativeMethod>(Pointer).MakeGeneric(Host.TypeArguments(typeArguments.Pointer))));
        }
    }
}

namespace Il2CppSystem.Collections.Generic
{
    /// <summary>
    /// A native sequence; the stand-in's native sequences are arrays.
    /// </summary>
    public class IEnumerable<T> : Object, System.Collections.Generic.IEnumerable<T>
    {
        public IEnumerable(IntPtr pointer) : base(pointer)
        {
        }

        public IEnumerator<T> GetEnumerator()
        {
            return new Il2CppArrayBase<T>(Pointer).GetEnumerator();
        }

        IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
