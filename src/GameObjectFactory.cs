/*
 * Wraps a native IL2CPP GameObjectFactory object so managed code can build one and call its Create
 * method. The static constructor resolves the native class, its three field handles and both
 * method handles once. The constructor and Create then pass argument pointers to
 * il2cpp_runtime_invoke and rethrow any native exception. The _prefab, _root and _diContainer
 * properties read and write the native object's fields in place, at offsets taken from those field
 * handles, so they see whatever the native constructor stored.
 */
using System;
using UnityEngine;
using Zenject;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Runtime.CompilerServices;
using Il2CppInterop.Common.Attributes;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.Attributes;
using Il2CppInterop.Runtime.InteropTypes.Arrays;
    
namespace ST.UI.UIViewPool
{
    public class GameObjectFactory : Il2CppSystem.Object
    {
        /// <summary>
        /// The base call only allocates the native object; the native constructor body runs in the
        /// invoke below, on the object just allocated.
        /// </summary>
        [CallerCount(0)]
        [CachedScanResults(MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L, RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 0, XrefRangeEnd = 0)]
        public unsafe GameObjectFactory(GameObject prefab, Transform root, DiContainer diContainer) : base(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<GameObjectFactory>.NativeClassPtr))
        {
            IntPtr intPtr = default(IntPtr);
            // The three reference arguments go into a stack array in the native constructor's
            // order: prefab, root, container. Il2CppObjectBaseToPtr, unlike its NotNull variant,
            // turns a null argument into a zero pointer instead of throwing.
            IntPtr* ptr = stackalloc IntPtr[3];
            ptr[0] = IL2CPP.Il2CppObjectBaseToPtr(prefab);
            ptr[1] = IL2CPP.Il2CppObjectBaseToPtr(root);
            ptr[2] = IL2CPP.Il2CppObjectBaseToPtr(diContainer);
            // intPtr receives any native exception, and RaiseExceptionIfNecessary turns a non-zero
            // value into a managed exception, so a failing native constructor surfaces here rather
            // than leaving a silently unbuilt object.
            IL2CPP.il2cpp_runtime_invoke(GameObjectFactory.NativeMethodInfoPtr__ctor_Public_Void_GameObject_Transform_DiContainer_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)ptr, ref intPtr);
            Il2CppException.RaiseExceptionIfNecessary(intPtr);
        }

        [CallerCount(1)]
        [CachedScanResults(MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L, RefRangeStart = 904160, RefRangeEnd = 904161, XrefRangeStart = 904158, XrefRangeEnd = 904160)]
        public unsafe GameObject Create()
        {
            // The result is discarded; the call is kept for its check, which throws if this
            // wrapper has no native object before anything is invoked.
            IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            IntPtr intPtr = default(IntPtr);
            // Create takes no arguments, so a null argument array is passed.
            IntPtr intPtr2 = IL2CPP.il2cpp_runtime_invoke(GameObjectFactory.NativeMethodInfoPtr_Create_Public_GameObject_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref intPtr);
            Il2CppException.RaiseExceptionIfNecessary(intPtr);
            // A zero result becomes null. Otherwise a new managed wrapper is made around the
            // returned pointer, so two calls that return the same native object still give two
            // distinct wrapper instances.
            return (intPtr2 == IntPtr.Zero) ? null : new GameObject(intPtr2);
        }

        /// <summary>
        /// Runs once, before the type is first used, and every other member depends on the pointers
        /// stored here. il2cpp_runtime_class_init makes the native class's own static setup run
        /// before any field offset or method handle is used.
        /// </summary>
        static GameObjectFactory()
        {
            Il2CppClassPointerStore<GameObjectFactory>.NativeClassPtr = IL2CPP.GetIl2CppClass("ST.UI.UIViewPool.dll", "ST.UI.UIViewPool", "GameObjectFactory");
            IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<GameObjectFactory>.NativeClassPtr);
            // Field handles are looked up by the native field names; the properties below turn
            // each handle into a byte offset on every access.
            GameObjectFactory.NativeFieldInfoPtr__diContainer = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<GameObjectFactory>.NativeClassPtr, "_diContainer");
            GameObjectFactory.NativeFieldInfoPtr__root = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<GameObjectFactory>.NativeClassPtr, "_root");
            GameObjectFactory.NativeFieldInfoPtr__prefab = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<GameObjectFactory>.NativeClassPtr, "_prefab");
            // Both methods are resolved by metadata token rather than by name.
            GameObjectFactory.NativeMethodInfoPtr__ctor_Public_Void_GameObject_Transform_DiContainer_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<GameObjectFactory>.NativeClassPtr, 100663297);
            GameObjectFactory.NativeMethodInfoPtr_Create_Public_GameObject_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<GameObjectFactory>.NativeClassPtr, 100663298);
        }

        /// <summary>
        /// Wraps an existing native object without running any native constructor, as Create does
        /// with the pointer it gets back.
        /// </summary>
        public GameObjectFactory(IntPtr pointer) : base(pointer)
        {
        }

        public unsafe DiContainer _diContainer
        {
            get
            {
                // The field's address is the object's address plus the field offset, and the slot
                // is then dereferenced; a zero slot yields null, and each read builds a new
                // wrapper.
                IntPtr value = (IntPtr)((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(GameObjectFactory.NativeFieldInfoPtr__diContainer));
                IntPtr intPtr = *(IntPtr*)value;
                return (intPtr == IntPtr.Zero) ? null : new DiContainer(intPtr);
            }
            set
            {
                IntPtr intPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                // The store goes through the GC write barrier rather than a raw pointer write, so
                // the collector sees the new reference; assigning null stores a zero pointer.
                IL2CPP.il2cpp_gc_wbarrier_set_field(intPtr, (IntPtr)((byte*)intPtr + (int)IL2CPP.il2cpp_field_get_offset(GameObjectFactory.NativeFieldInfoPtr__diContainer)), IL2CPP.Il2CppObjectBaseToPtr(value));
            }
        }

        public unsafe Transform _root
        {
            get
            {
                IntPtr value = (IntPtr)((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(GameObjectFactory.NativeFieldInfoPtr__root));
                IntPtr intPtr = *(IntPtr*)value;
                return (intPtr == IntPtr.Zero) ? null : new Transform(intPtr);
            }
            set
            {
                IntPtr intPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                IL2CPP.il2cpp_gc_wbarrier_set_field(intPtr, (IntPtr)((byte*)intPtr + (int)IL2CPP.il2cpp_field_get_offset(GameObjectFactory.NativeFieldInfoPtr__root)), IL2CPP.Il2CppObjectBaseToPtr(value));
            }
        }

        public unsafe GameObject _prefab
        {
            get
            {
                IntPtr value = (IntPtr)((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(GameObjectFactory.NativeFieldInfoPtr__prefab));
                IntPtr intPtr = *(IntPtr*)value;
                return (intPtr == IntPtr.Zero) ? null : new GameObject(intPtr);
            }
            set
            {
                IntPtr intPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                IL2CPP.il2cpp_gc_wbarrier_set_field(intPtr, (IntPtr)((byte*)intPtr + (int)IL2CPP.il2cpp_field_get_offset(GameObjectFactory.NativeFieldInfoPtr__prefab)), IL2CPP.Il2CppObjectBaseToPtr(value));
            }
        }

        /// <summary>
        /// Native handles set once by the static constructor and only read afterwards.
        /// </summary>
        private static readonly IntPtr NativeFieldInfoPtr__diContainer;

        private static readonly IntPtr NativeFieldInfoPtr__root;

        private static readonly IntPtr NativeFieldInfoPtr__prefab;

        private static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_GameObject_Transform_DiContainer_0;

        private static readonly IntPtr NativeMethodInfoPtr_Create_Public_GameObject_0;
    }
}
