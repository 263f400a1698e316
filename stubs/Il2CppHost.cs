// Stand-in for the game's native IL2CPP runtime (the host), written in managed code. A native
// object is a block of unmanaged memory whose first word is its class; its fields sit at the
// offsets that its class reports. Classes, fields and methods are managed objects that native
// code knows by pointer (a GCHandle), and a method's body is a managed delegate. Nothing here is
// ever freed: the stand-in has no garbage collector.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Il2CppHost
{
    public unsafe delegate IntPtr NativeBody(NativeMethod method, IntPtr self, IntPtr* args);

    /// <summary>
    /// Anything that native code knows by pointer; the pointer is a GCHandle to this object.
    /// </summary>
    public abstract class NativeHandle
    {
        public readonly IntPtr Pointer;

        protected NativeHandle()
        {
            Pointer = GCHandle.ToIntPtr(GCHandle.Alloc(this));
        }

        public static T From<T>(IntPtr pointer) where T : NativeHandle
        {
            return (T)GCHandle.FromIntPtr(pointer).Target;
        }
    }

    public sealed class NativeField : NativeHandle
    {
        public string Name;

        public int Offset;
    }

    public sealed class NativeMethod : NativeHandle
    {
        public string Name;

        public int Token;

        /// <summary>
        /// Null for an abstract method.
        /// </summary>
        public NativeBody Body;

        /// <summary>
        /// The class the method belongs to; on a closed generic class it holds the type arguments.
        /// </summary>
        public NativeClass Declaring;

        public NativeClass[] GenericArgs = Array.Empty<NativeClass>();

        private readonly Dictionary<string, NativeMethod> _closed = new Dictionary<string, NativeMethod>();

        /// <summary>
        /// One closed method per set of type arguments.
        /// </summary>
        public NativeMethod MakeGeneric(NativeClass[] args)
        {
            return Host.Closed(_closed, args, () => new NativeMethod { Name = Name, Token = Token, Body = Body, Declaring = Declaring, GenericArgs = args });
        }
    }

    public sealed class NativeClass : NativeHandle
    {
        public string Assembly;

        public string Namespace;

        public string Name;

        /// <summary>
        /// The object's size in bytes, its class pointer included.
        /// </summary>
        public int Size = IntPtr.Size;

        public List<NativeField> Fields = new List<NativeField>();

        public List<NativeMethod> Methods = new List<NativeMethod>();

        public NativeClass[] GenericArgs = Array.Empty<NativeClass>();

        private readonly Dictionary<string, NativeClass> _closed = new Dictionary<string, NativeClass>();

        public NativeClass Method(string name, int token, NativeBody body)
        {
            Methods.Add(new NativeMethod { Name = name, Token = token, Body = body, Declaring = this });
            return this;
        }

        public NativeField Field(string name)
        {
            return Fields.First(field => field.Name == name);
        }

        /// <summary>
        /// One closed class per set of type arguments; it shares the definition's layout and gets
        /// its own methods, which see its type arguments.
        /// </summary>
        public NativeClass MakeGeneric(NativeClass[] args)
        {
            return Host.Closed(_closed, args, () =>
            {
                NativeClass closed = new NativeClass { Assembly = Assembly, Namespace = Namespace, Name = Name, Size = Size, Fields = Fields, GenericArgs = args };
                Methods.ForEach(method => closed.Method(method.Name, method.Token, method.Body));
                return closed;
            });
        }
    }

    public static unsafe class Host
    {
        private static readonly Dictionary<string, NativeClass> Classes = new Dictionary<string, NativeClass>();

        private static readonly NativeClass StringClass = Define("mscorlib.dll", "System", "String", "m_stringLength");

        private static readonly NativeClass ArrayClass = Define("mscorlib.dll", "System", "Array", "max_length");

        private static readonly NativeClass ExceptionClass = Define("mscorlib.dll", "System", "Exception", "_message");

        private static readonly NativeClass TypeClass = Define("mscorlib.dll", "System", "RuntimeType", "handle");

        private static readonly NativeClass MethodInfoClass = Define("mscorlib.dll", "System.Reflection", "RuntimeMethodInfo", "handle");

        static Host()
        {
            UnityHost.Define();
            UIViewPoolHost.Define();
        }

        /// <summary>
        /// Registers a class whose fields are each one pointer wide, in the order given.
        /// </summary>
        public static NativeClass Define(string assembly, string ns, string name, params string[] fields)
        {
            NativeClass klass = new NativeClass { Assembly = assembly, Namespace = ns, Name = name };
            foreach (string field in fields)
            {
                klass.Fields.Add(new NativeField { Name = field, Offset = klass.Size });
                klass.Size += IntPtr.Size;
            }
            Classes[assembly + "/" + ns + "/" + name] = klass;
            return klass;
        }

        public static NativeClass Find(string assembly, string ns, string name)
        {
            return Classes.TryGetValue(assembly + "/" + ns + "/" + name, out NativeClass klass) ? klass : null;
        }

        internal static T Closed<T>(Dictionary<string, T> closed, NativeClass[] args, Func<T> make)
        {
            string key = string.Join(",", args.Select(arg => arg.Pointer));
            lock (closed)
            {
                if (!closed.TryGetValue(key, out T value))
                {
                    closed[key] = value = make();
                }
                return value;
            }
        }

        /// <summary>
        /// A new zeroed object of the class, with extra bytes after its fields.
        /// </summary>
        public static IntPtr New(NativeClass klass, int extra = 0)
        {
            IntPtr obj = (IntPtr)NativeMemory.AllocZeroed((nuint)(klass.Size + extra));
            *(IntPtr*)obj = klass.Pointer;
            return obj;
        }

        public static NativeClass ClassOf(IntPtr obj)
        {
            return obj == IntPtr.Zero ? throw new NullReferenceException() : NativeHandle.From<NativeClass>(*(IntPtr*)obj);
        }

        public static IntPtr Get(IntPtr obj, string field)
        {
            return *(IntPtr*)(obj + ClassOf(obj).Field(field).Offset);
        }

        public static void Set(IntPtr obj, string field, IntPtr value)
        {
            *(IntPtr*)(obj + ClassOf(obj).Field(field).Offset) = value;
        }

        /// <summary>
        /// Calls the object's own method of that name with object arguments.
        /// </summary>
        public static IntPtr Call(IntPtr obj, string name, params IntPtr[] args)
        {
            NativeMethod method = ClassOf(obj).Methods.First(m => m.Name == name);
            fixed (IntPtr* argv = args)
            {
                return method.Body(method, obj, argv);
            }
        }

        public static IntPtr NewString(string value)
        {
            IntPtr str = New(StringClass, value.Length * sizeof(char));
            Set(str, "m_stringLength", value.Length);
            value.AsSpan().CopyTo(new Span<char>((void*)(str + StringClass.Size), value.Length));
            return str;
        }

        public static string ReadString(IntPtr str)
        {
            return str == IntPtr.Zero ? null : new string((char*)(str + StringClass.Size), 0, (int)Get(str, "m_stringLength"));
        }

        public static IntPtr NewArray(IntPtr[] items)
        {
            IntPtr array = New(ArrayClass, items.Length * IntPtr.Size);
            Set(array, "max_length", items.Length);
            items.CopyTo(new Span<IntPtr>((void*)(array + ArrayClass.Size), items.Length));
            return array;
        }

        public static IntPtr[] ReadArray(IntPtr array)
        {
            return array == IntPtr.Zero ? Array.Empty<IntPtr>() : new Span<IntPtr>((void*)(array + ArrayClass.Size), (int)Get(array, "max_length")).ToArray();
        }

        public static IntPtr NewException(Exception exception)
        {
            IntPtr exc = New(ExceptionClass);
            Set(exc, "_message", NewString(exception.GetType().FullName + ": " + exception.Message));
            return exc;
        }

        public static string ExceptionMessage(IntPtr exception)
        {
            return ReadString(Get(exception, "_message"));
        }

        /// <summary>
        /// The reflection object of a class (a System.Type) or of a method (a MethodInfo).
        /// </summary>
        public static IntPtr Reflect(NativeHandle handle)
        {
            IntPtr obj = New(handle is NativeClass ? TypeClass : MethodInfoClass);
            Set(obj, "handle", handle.Pointer);
            return obj;
        }

        public static T Reflected<T>(IntPtr obj) where T : NativeHandle
        {
            return NativeHandle.From<T>(Get(obj, "handle"));
        }

        /// <summary>
        /// The classes behind a native array of System.Type objects.
        /// </summary>
        public static NativeClass[] TypeArguments(IntPtr typeArray)
        {
            return ReadArray(typeArray).Select(Reflected<NativeClass>).ToArray();
        }
    }
}
