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
    /// <summary>
    /// Proxy for the native pool interface; its generic request methods get one native pointer per
    /// view type.
    /// </summary>
    public class IUIViewPool : Il2CppObjectBase
    {
        static IUIViewPool()
        {
            Il2CppClassPointerStore<IUIViewPool>.NativeClassPtr = IL2CPP.GetIl2CppClass("ST.UI.UIViewPool.dll", "ST.UI.UIViewPool", "IUIViewPool");
            // These are open generic method definitions and cannot be invoked until closed over a
            // view type.
            IUIViewPool.NativeMethodInfoPtr_RequestUIViews_Public_Abstract_Virtual_New_IEnumerable_1_TUIView_Int32_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<IUIViewPool>.NativeClassPtr, 100663300);
            IUIViewPool.NativeMethodInfoPtr_RequestAllUIViews_Public_Abstract_Virtual_New_IEnumerable_1_Il2CppArrayBase_1_TUIView_Int32_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<IUIViewPool>.NativeClassPtr, 100663301);
        }

        public IUIViewPool(IntPtr pointer) : base(pointer)
        {
        }

        /// <summary>
        /// Closes an open generic method over TUIView through native reflection and returns the
        /// native method pointer of the result.
        /// </summary>
        private static IntPtr MakeGenericMethodPointer<TUIView>(IntPtr methodInfoPtr)
        {
            Il2CppSystem.Reflection.MethodInfo method = new Il2CppSystem.Reflection.MethodInfo(IL2CPP.il2cpp_method_get_object(methodInfoPtr, Il2CppClassPointerStore<IUIViewPool>.NativeClassPtr));
            // Relies on TUIView having a registered native class pointer; without one there is no
            // type to close over.
            Il2CppSystem.Type viewType = Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(Il2CppClassPointerStore<TUIView>.NativeClassPtr));
            Il2CppSystem.Reflection.MethodInfo genericMethod = method.MakeGenericMethod(new Il2CppReferenceArray<Il2CppSystem.Type>(new Il2CppSystem.Type[] { viewType }));
            return IL2CPP.il2cpp_method_get_from_reflection(IL2CPP.Il2CppObjectBaseToPtrNotNull(genericMethod));
        }

        private static readonly IntPtr NativeMethodInfoPtr_RequestUIViews_Public_Abstract_Virtual_New_IEnumerable_1_TUIView_Int32_0;

        private static readonly IntPtr NativeMethodInfoPtr_RequestAllUIViews_Public_Abstract_Virtual_New_IEnumerable_1_Il2CppArrayBase_1_TUIView_Int32_0;

        /// <summary>
        /// A static field in a nested generic class is created once per TUIView, so the cost of
        /// reflection is paid once for each view type.
        /// </summary>
        private sealed class MethodInfoStoreGeneric_RequestUIViews_Public_Abstract_Virtual_New_IEnumerable_1_TUIView_Int32_0<TUIView>
        {
            internal static IntPtr Pointer = IUIViewPool.MakeGenericMethodPointer<TUIView>(IUIViewPool.NativeMethodInfoPtr_RequestUIViews_Public_Abstract_Virtual_New_IEnumerable_1_TUIView_Int32_0);
        }

        private sealed class MethodInfoStoreGeneric_RequestAllUIViews_Public_Abstract_Virtual_New_IEnumerable_1_Il2CppArrayBase_1_TUIView_Int32_0<TUIView>
        {
            internal static IntPtr Pointer = IUIViewPool.MakeGenericMethodPointer<TUIView>(IUIViewPool.NativeMethodInfoPtr_RequestAllUIViews_Public_Abstract_Virtual_New_IEnumerable_1_Il2CppArrayBase_1_TUIView_Int32_0);
        }
    }
}
