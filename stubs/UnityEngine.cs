// Stand-in for UnityEngine's and Zenject's generated proxies (GameObject, Transform, Selectable,
// Navigation, DiContainer) and, in UnityHost, for their native side in the stand-in host: a game
// object holds its name, active state and an array of components, the first its Transform.
using System;
using System.Linq;
using Il2CppHost;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes;

namespace UnityEngine
{
    public class GameObject : Il2CppSystem.Object
    {
        static GameObject()
        {
            Il2CppClassPointerStore<GameObject>.NativeClassPtr = IL2CPP.GetIl2CppClass("UnityEngine.CoreModule.dll", "UnityEngine", "GameObject");
        }

        public GameObject(IntPtr pointer) : base(pointer)
        {
        }

        public GameObject(string name) : this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<GameObject>.NativeClassPtr))
        {
            Host.Set(Pointer, "m_Name", Host.NewString(name));
            SetActive(true);
            AddComponent<Transform>();
        }

        public string name => Host.ReadString(Host.Get(Pointer, "m_Name"));

        public bool activeSelf => Host.Get(Pointer, "m_Active") != IntPtr.Zero;

        public void SetActive(bool value)
        {
            Host.Set(Pointer, "m_Active", value ? 1 : 0);
        }

        public Transform transform => GetComponent<Transform>();

        /// <summary>
        /// Finds only a component whose class is exactly T, unlike Unity, which also returns a
        /// component of a class derived from T.
        /// </summary>
        public T GetComponent<T>() where T : Il2CppObjectBase
        {
            return IL2CPP.PointerToValueGeneric<T>(UnityHost.GetComponent(Pointer, Il2CppClassPointerStore<T>.NativeClassPtr), false, false);
        }

        /// <summary>
        /// Appends a new component on every call, even a second Transform, which Unity refuses to
        /// add.
        /// </summary>
        public T AddComponent<T>() where T : Il2CppObjectBase
        {
            return IL2CPP.PointerToValueGeneric<T>(UnityHost.AddComponent(Pointer, Il2CppClassPointerStore<T>.NativeClassPtr), false, false);
        }
    }

    public class Transform : Il2CppSystem.Object
    {
        static Transform()
        {
            Il2CppClassPointerStore<Transform>.NativeClassPtr = IL2CPP.GetIl2CppClass("UnityEngine.CoreModule.dll", "UnityEngine", "Transform");
        }

        public Transform(IntPtr pointer) : base(pointer)
        {
        }

        public Transform parent => IL2CPP.PointerToValueGeneric<Transform>(Host.Get(Pointer, "m_Parent"), false, false);
    }
}

namespace UnityEngine.EventSystems
{
}

namespace UnityEngine.UI
{
    /// <summary>
    /// Unity's Navigation also holds selectOnLeft, selectOnRight and wrapAround, which this stub
    /// leaves out.
    /// </summary>
    public struct Navigation
    {
        /// <summary>
        /// The values differ from Unity's, where Horizontal is 1, Vertical 2, Automatic 3 and
        /// Explicit 4.
        /// </summary>
        public enum Mode
        {
            None,
            Automatic,
            Explicit
        }

        public Mode mode;

        public Selectable selectOnUp;

        public Selectable selectOnDown;
    }

    public class Selectable : Il2CppSystem.Object
    {
        private static readonly IntPtr NativeFieldInfoPtr_m_Navigation;

        static Selectable()
        {
            Il2CppClassPointerStore<Selectable>.NativeClassPtr = IL2CPP.GetIl2CppClass("UnityEngine.UI.dll", "UnityEngine.UI", "Selectable");
            NativeFieldInfoPtr_m_Navigation = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<Selectable>.NativeClassPtr, "m_Navigation");
        }

        public Selectable(IntPtr pointer) : base(pointer)
        {
        }

        /// <summary>
        /// The navigation struct sits in the object as mode, selectOnUp, selectOnDown; it is read
        /// and written by copy.
        /// </summary>
        public unsafe Navigation navigation
        {
            get
            {
                IntPtr* value = (IntPtr*)(IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_m_Navigation));
                return new Navigation { mode = (Navigation.Mode)(int)value[0], selectOnUp = IL2CPP.PointerToValueGeneric<Selectable>(value[1], false, false), selectOnDown = IL2CPP.PointerToValueGeneric<Selectable>(value[2], false, false) };
            }
            set
            {
                IntPtr* target = (IntPtr*)(IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_m_Navigation));
                target[0] = (int)value.mode;
                target[1] = IL2CPP.Il2CppObjectBaseToPtr(value.selectOnUp);
                target[2] = IL2CPP.Il2CppObjectBaseToPtr(value.selectOnDown);
            }
        }
    }
}

namespace Zenject
{
    public class DiContainer : Il2CppSystem.Object
    {
        static DiContainer()
        {
            Il2CppClassPointerStore<DiContainer>.NativeClassPtr = IL2CPP.GetIl2CppClass("Zenject.dll", "Zenject", "DiContainer");
        }

        public DiContainer() : this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<DiContainer>.NativeClassPtr))
        {
        }

        public DiContainer(IntPtr pointer) : base(pointer)
        {
        }
    }
}

namespace Il2CppHost
{
    public static unsafe class UnityHost
    {
        private static NativeClass TransformClass;

        public static void Define()
        {
            Host.Define("UnityEngine.CoreModule.dll", "UnityEngine", "GameObject", "m_Name", "m_Active", "m_Components");
            TransformClass = Host.Define("UnityEngine.CoreModule.dll", "UnityEngine", "Transform", "m_GameObject", "m_Parent");
            // m_Navigation is three words wide: mode, selectOnUp, selectOnDown.
            Host.Define("UnityEngine.UI.dll", "UnityEngine.UI", "Selectable", "m_GameObject", "m_Navigation").Size += 2 * IntPtr.Size;
            Host.Define("Zenject.dll", "Zenject", "DiContainer").Method("InstantiatePrefab", 0, (method, self, args) => InstantiatePrefab(args[0], args[1]));
        }

        public static IntPtr AddComponent(IntPtr gameObject, IntPtr klass)
        {
            IntPtr component = Host.New(NativeHandle.From<NativeClass>(klass));
            Host.Set(component, "m_GameObject", gameObject);
            Host.Set(gameObject, "m_Components", Host.NewArray(Host.ReadArray(Host.Get(gameObject, "m_Components")).Append(component).ToArray()));
            return component;
        }

        public static IntPtr GetComponent(IntPtr gameObject, IntPtr klass)
        {
            return Host.ReadArray(Host.Get(gameObject, "m_Components")).FirstOrDefault(component => Host.ClassOf(component).Pointer == klass);
        }

        /// <summary>
        /// DiContainer.InstantiatePrefab: a copy of the prefab, with its name, active state and a
        /// new copy of each component, whose transform's parent is parent.
        /// </summary>
        private static IntPtr InstantiatePrefab(IntPtr prefab, IntPtr parent)
        {
            IntPtr copy = Host.New(Host.ClassOf(prefab));
            Host.Set(copy, "m_Name", Host.Get(prefab, "m_Name"));
            Host.Set(copy, "m_Active", Host.Get(prefab, "m_Active"));
            foreach (IntPtr component in Host.ReadArray(Host.Get(prefab, "m_Components")))
            {
                NativeClass klass = Host.ClassOf(component);
                IntPtr clone = AddComponent(copy, klass.Pointer);
                // The class pointer and m_GameObject stay the clone's own.
                int skip = 2 * IntPtr.Size;
                // Copies the fields byte for byte, so a reference to another object of the prefab
                // still points at the prefab's object. Unity's Instantiate remaps such references
                // to the copy, and Zenject's InstantiatePrefab also injects the copy, which this
                // stub does not.
                Buffer.MemoryCopy((void*)(component + skip), (void*)(clone + skip), klass.Size - skip, klass.Size - skip);
            }
            Host.Set(GetComponent(copy, TransformClass.Pointer), "m_Parent", parent);
            return copy;
        }
    }
}
