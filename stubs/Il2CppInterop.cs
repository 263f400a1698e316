// Stand-in for Il2CppInterop (Il2CppInterop.Common and Il2CppInterop.Runtime): the members that
// the proxies call, over the stand-in host in Il2CppHost.cs instead of the game's native runtime.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Il2CppHost;
using Il2CppInterop.Runtime.InteropTypes;
using Il2CppInterop.Runtime.InteropTypes.Arrays;

namespace Il2CppInterop.Common.Attributes
{
    public sealed class CallerCountAttribute : Attribute
    {
        public CallerCountAttribute(int count)
        {
        }
    }

    public sealed class CachedScanResultsAttribute : Attribute
    {
        public long MetadataInitTokenRva;

        public long MetadataInitFlagRva;

        public int RefRangeStart;

        public int RefRangeEnd;

        public int XrefRangeStart;

        public int XrefRangeEnd;
    }
}

namespace Il2CppInterop.Runtime.Attributes
{
}

namespace Il2CppInterop.Runtime.InteropTypes
{
    public class Il2CppObjectBase
    {
        public Il2CppObjectBase(IntPtr pointer)
        {
            Pointer = pointer;
        }

        public IntPtr Pointer { get; }
    }
}

namespace Il2CppInterop.Runtime.InteropTypes.Arrays
{
    /// <summary>
    /// A native array, read in place.
    /// </summary>
    public class Il2CppArrayBase<T> : Il2CppObjectBase, IEnumerable<T>
    {
        public Il2CppArrayBase(IntPtr pointer) : base(pointer)
        {
        }

        public int Length => Host.ReadArray(Pointer).Length;

        public IEnumerator<T> GetEnumerator()
        {
            return Host.ReadArray(Pointer).Select(item => IL2CPP.PointerToValueGeneric<T>(item, false, false)).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class Il2CppReferenceArray<T> : Il2CppArrayBase<T> where T : Il2CppObjectBase
    {
        public Il2CppReferenceArray(T[] items) : base(Host.NewArray(items.Select(IL2CPP.Il2CppObjectBaseToPtr).ToArray()))
        {
        }
    }
}

namespace Il2CppInterop.Runtime
{
    /// <summary>
    /// Holds the native class of a proxy type; reading it first runs the proxy's static
    /// constructor, which registers that class.
    /// </summary>
    public static class Il2CppClassPointerStore<T>
    {
        public static IntPtr NativeClassPtr;

        static Il2CppClassPointerStore()
        {
            RuntimeHelpers.RunClassConstructor(typeof(T).TypeHandle);
        }
    }

    public class Il2CppException : Exception
    {
        public Il2CppException(IntPtr exception) : base(Host.ExceptionMessage(exception))
        {
        }

        public static void RaiseExceptionIfNecessary(IntPtr returnedException)
        {
            if (returnedException != IntPtr.Zero)
            {
                throw new Il2CppException(returnedException);
            }
        }
    }

    public static unsafe class IL2CPP
    {
        public static IntPtr GetIl2CppClass(string assemblyName, string namespaze, string className)
        {
            return Host.Find(assemblyName, namespaze, className)?.Pointer ?? IntPtr.Zero;
        }

        public static IntPtr GetIl2CppField(IntPtr clazz, string fieldName)
        {
            return NativeHandle.From<NativeClass>(clazz).Fields.FirstOrDefault(field => field.Name == fieldName)?.Pointer ?? IntPtr.Zero;
        }

        public static IntPtr GetIl2CppMethodByToken(IntPtr clazz, int token)
        {
            return NativeHandle.From<NativeClass>(clazz).Methods.FirstOrDefault(method => method.Token == token)?.Pointer ?? IntPtr.Zero;
        }

        public static uint il2cpp_field_get_offset(IntPtr field)
        {
            return (uint)NativeHandle.From<NativeField>(field).Offset;
        }

        public static IntPtr il2cpp_object_new(IntPtr klass)
        {
            return Host.New(NativeHandle.From<NativeClass>(klass));
        }

        /// <summary>
        /// The stand-in's classes keep no static state, so there is nothing to initialise.
        /// </summary>
        public static void il2cpp_runtime_class_init(IntPtr klass)
        {
        }

        public static void il2cpp_gc_wbarrier_set_field(IntPtr obj, IntPtr targetAddress, IntPtr value)
        {
            *(IntPtr*)targetAddress = value;
        }

        /// <summary>
        /// In the stand-in a class is its own type.
        /// </summary>
        public static IntPtr il2cpp_class_get_type(IntPtr klass)
        {
            return klass;
        }

        public static IntPtr il2cpp_class_from_type(IntPtr type)
        {
            return type;
        }

        public static IntPtr il2cpp_method_get_object(IntPtr method, IntPtr refclass)
        {
            return Host.Reflect(NativeHandle.From<NativeMethod>(method));
        }

        public static IntPtr il2cpp_method_get_from_reflection(IntPtr method)
        {
            return Host.Get(method, "handle");
        }

        /// <summary>
        /// The method of the object's own class that implements the one asked for, closed over the
        /// same type arguments when that one is a closed generic method.
        /// </summary>
        public static IntPtr il2cpp_object_get_virtual_method(IntPtr obj, IntPtr method)
        {
            NativeMethod asked = NativeHandle.From<NativeMethod>(method);
            NativeMethod found = Host.ClassOf(obj).Methods.First(m => m.Name == asked.Name);
            return (asked.GenericArgs.Length == 0 ? found : found.MakeGeneric(asked.GenericArgs)).Pointer;
        }

        /// <summary>
        /// Runs the method; an exception from its body comes back through exc, with a zero result.
        /// </summary>
        public static IntPtr il2cpp_runtime_invoke(IntPtr method, IntPtr obj, void** param, ref IntPtr exc)
        {
            try
            {
                NativeMethod target = NativeHandle.From<NativeMethod>(method);
                exc = IntPtr.Zero;
                return target.Body(target, obj, (IntPtr*)param);
            }
            catch (Exception exception)
            {
                exc = Host.NewException(exception);
                return IntPtr.Zero;
            }
        }

        public static IntPtr Il2CppObjectBaseToPtr(Il2CppObjectBase obj)
        {
            return obj?.Pointer ?? IntPtr.Zero;
        }

        public static IntPtr Il2CppObjectBaseToPtrNotNull(Il2CppObjectBase obj)
        {
            return obj?.Pointer ?? throw new NullReferenceException();
        }

        /// <summary>
        /// Wraps a native object in the proxy type T (T's constructor from a pointer); a field
        /// pointer is read first. The stand-in serves reference proxy types only.
        /// </summary>
        public static T PointerToValueGeneric<T>(IntPtr objectPointer, bool isFieldPointer, bool valueTypeWouldBeBoxed)
        {
            if (isFieldPointer)
            {
                objectPointer = *(IntPtr*)objectPointer;
            }
            return objectPointer == IntPtr.Zero ? default(T) : (T)Activator.CreateInstance(typeof(T), objectPointer);
        }
    }
}
