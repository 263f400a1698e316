/*
 * Wraps a native, non-generic pool interface whose two generic methods, RequestUIViews and
 * RequestAllUIViews, each take a size and return an IL2CPP enumerable. The static constructor
 * resolves only the open generic method definitions by token. On first use with a given TUIView, a
 * nested MethodInfoStoreGeneric class calls MakeGenericMethodPointer to close the definition over
 * TUIView through reflection, then caches the native method pointer in its static field. Each
 * request dispatches that closed method virtually on the pool object and wraps the result, mapping
 * a zero pointer to null.
 */
using System;
using UnityEngine;
using Zenject;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Runtime.CompilerServices;
using Il2CppInterop.Runtime.Attributes;
using Il2CppInterop.Runtime.InteropTypes;
using Il2CppInterop.Runtime.InteropTypes.Arrays;
using Il2CppInterop.Runtime;
    
namespace ST.UI.UIViewPool
{
    public class IUIViewPool : Il2CppObjectBase
    {
        static IUIViewPool()
        {
            // The class pointer must be set before the method tokens below can be resolved against
            // it.
            Il2CppClassPointerStore<IUIViewPool>.NativeClassPtr = IL2CPP.GetIl2CppClass("ST.UI.UIViewPool.dll", "ST.UI.UIViewPool", "IUIViewPool");
            IUIViewPool.NativeMethodInfoPtr_RequestUIViews_Public_Abstract_Virtual_New_IEnumerable_1_TUIView_Int32_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<IUIViewPool>.NativeClassPtr, 100663300);
            IUIViewPool.NativeMethodInfoPtr_RequestAllUIViews_Public_Abstract_Virtual_New_IEnumerable_1_Il2CppArrayBase_1_TUIView_Int32_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<IUIViewPool>.NativeClassPtr, 100663301);
        }

        public IUIViewPool(IntPtr pointer) : base(pointer)
        {
        }

        /// <summary>
        /// Passes size through unchanged, with no range check on the managed side.
        /// </summary>
        public virtual unsafe Il2CppSystem.Collections.Generic.IEnumerable<TUIView> RequestUIViews<TUIView>(int size)
        {
            // Result discarded; the call only throws if this wrapper has no native object.
            IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            IntPtr* ptr = stackalloc IntPtr[1];
            // A value-type argument is passed as a pointer to the value.
            *ptr = (IntPtr)(&size);
            IntPtr intPtr = default(IntPtr);
            // The method closed over TUIView is looked up on the runtime type of this object, so
            // the pool's own implementation runs.
            IntPtr method = IL2CPP.il2cpp_object_get_virtual_method(IL2CPP.Il2CppObjectBaseToPtr(this), IUIViewPool.MethodInfoStoreGeneric_RequestUIViews_Public_Abstract_Virtual_New_IEnumerable_1_TUIView_Int32_0<TUIView>.Pointer);
            IntPtr intPtr2 = IL2CPP.il2cpp_runtime_invoke(method, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)ptr, ref intPtr);
            Il2CppException.RaiseExceptionIfNecessary(intPtr);
            // The pointer is wrapped as the interface type, not as the enumerable's concrete
            // native class.
            return (intPtr2 == IntPtr.Zero) ? null : new Il2CppSystem.Collections.Generic.IEnumerable<TUIView>(intPtr2);
        }

        /// <summary>
        /// Same steps as RequestUIViews, but each enumerated item is an array of TUIView views
        /// rather than a single view.
        /// </summary>
        public virtual unsafe Il2CppSystem.Collections.Generic.IEnumerable<Il2CppArrayBase<TUIView>> RequestAllUIViews<TUIView>(int size)
        {
            IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            IntPtr* ptr = stackalloc IntPtr[1];
            *ptr = (IntPtr)(&size);
            IntPtr intPtr = default(IntPtr);
            IntPtr method = IL2CPP.il2cpp_object_get_virtual_method(IL2CPP.Il2CppObjectBaseToPtr(this), IUIViewPool.MethodInfoStoreGeneric_RequestAllUIViews_Public_Abstract_Virtual_New_IEnumerable_1_Il2CppArrayBase_1_TUIView_Int32_0<TUIView>.Pointer);
            IntPtr intPtr2 = IL2CPP.il2cpp_runtime_invoke(method, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)ptr, ref intPtr);
            Il2CppException.RaiseExceptionIfNecessary(intPtr);
            return (intPtr2 == IntPtr.Zero) ? null : new Il2CppSystem.Collections.Generic.IEnumerable<Il2CppArrayBase<TUIView>>(intPtr2);
        }

        /// <summary>
        /// Turns an open generic method handle into the handle of its TUIView instantiation. It
        /// goes from the native handle to a reflection MethodInfo, calls MakeGenericMethod with
        /// TUIView's type, and converts the result back to a native handle.
        /// </summary>
        private static IntPtr MakeGenericMethodPointer<TUIView>(IntPtr methodInfoPtr)
        {
            Il2CppSystem.Reflection.MethodInfo method = new Il2CppSystem.Reflection.MethodInfo(IL2CPP.il2cpp_method_get_object(methodInfoPtr, Il2CppClassPointerStore<IUIViewPool>.NativeClassPtr));
            Il2CppSystem.Type viewType = Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(Il2CppClassPointerStore<TUIView>.NativeClassPtr));
            Il2CppSystem.Reflection.MethodInfo genericMethod = method.MakeGenericMethod(new Il2CppReferenceArray<Il2CppSystem.Type>(new Il2CppSystem.Type[] { viewType }));
            return IL2CPP.il2cpp_method_get_from_reflection(IL2CPP.Il2CppObjectBaseToPtrNotNull(genericMethod));
        }

        private static readonly IntPtr NativeMethodInfoPtr_RequestUIViews_Public_Abstract_Virtual_New_IEnumerable_1_TUIView_Int32_0;

        private static readonly IntPtr NativeMethodInfoPtr_RequestAllUIViews_Public_Abstract_Virtual_New_IEnumerable_1_Il2CppArrayBase_1_TUIView_Int32_0;

        /// <summary>
        /// Pointer's initialiser runs once for each closed TUIView, the first time it is read, so
        /// each instantiation is resolved once and reused. Because it reads an IUIViewPool static
        /// field, the outer static constructor has already filled the open handle by then.
        /// </summary>
        private sealed class MethodInfoStoreGeneric_RequestUIViews_Public_Abstract_Virtual_New_IEnumerable_1_TUIView_Int32_0<TUIView>
        {
            internal static IntPtr Pointer = IUIViewPool.MakeGenericMethodPointer<TUIView>(IUIViewPool.NativeMethodInfoPtr_RequestUIViews_Public_Abstract_Virtual_New_IEnumerable_1_TUIView_Int32_0);
        }

        /// <summary>
        /// The same per-TUIView cache, for RequestAllUIViews.
        /// </summary>
        private sealed class MethodInfoStoreGeneric_RequestAllUIViews_Public_Abstract_Virtual_New_IEnumerable_1_Il2CppArrayBase_1_TUIView_Int32_0<TUIView>
        {
            internal static IntPtr Pointer = IUIViewPool.MakeGenericMethodPointer<TUIView>(IUIViewPool.NativeMethodInfoPtr_RequestAllUIViews_Public_Abstract_Virtual_New_IEnumerable_1_Il2CppArrayBase_1_TUIView_Int32_0);
        }
    }
}
