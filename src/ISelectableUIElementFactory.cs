/*
 * Wraps a native generic factory type, closed over TUIView, whose one call returns a new
 * SelectableUIElement<TUIView>. For each TUIView, the static constructor builds the closed native
 * class by reflecting on the open generic class and calling MakeGenericType, then resolves
 * CreateInstance on that closed class. CreateInstance looks the method up again on the object's
 * runtime class, so the implementing type's method runs rather than the abstract declaration.
 */
using System;
using UnityEngine;
using Zenject;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Runtime.CompilerServices;
using Il2CppInterop.Common.Attributes;
using Il2CppInterop.Runtime.Attributes;
using Il2CppInterop.Runtime.InteropTypes;
using Il2CppInterop.Runtime.InteropTypes.Arrays;
using Il2CppInterop.Runtime;
    
namespace ST.UI.UIViewPool
{
    public class ISelectableUIElementFactory<TUIView> : Il2CppObjectBase where TUIView : class
    {
        [CallerCount(0)]
        public virtual unsafe SelectableUIElement<TUIView> CreateInstance()
        {
            IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            IntPtr intPtr = default(IntPtr);
            // Maps the abstract slot handle to the method that this object's actual class provides
            // for it.
            IntPtr method = IL2CPP.il2cpp_object_get_virtual_method(IL2CPP.Il2CppObjectBaseToPtr(this), ISelectableUIElementFactory<TUIView>.NativeMethodInfoPtr_CreateInstance_Public_Abstract_Virtual_New_SelectableUIElement_1_TUIView_0);
            IntPtr intPtr2 = IL2CPP.il2cpp_runtime_invoke(method, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref intPtr);
            Il2CppException.RaiseExceptionIfNecessary(intPtr);
            // A zero result maps to null; otherwise the returned pointer is wrapped anew on each
            // call.
            return (intPtr2 == IntPtr.Zero) ? null : new SelectableUIElement<TUIView>(intPtr2);
        }

        static ISelectableUIElementFactory()
        {
            // This is the open generic definition, with its type parameter still unbound.
            IntPtr openClass = IL2CPP.GetIl2CppClass("ST.UI.UIViewPool.dll", "ST.UI.UIViewPool", "ISelectableUIElementFactory`1");
            Il2CppSystem.Type openType = Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(openClass));
            // TUIView's native class comes from its pointer store. Because each closed generic
            // type has its own static fields, this constructor runs and stores its pointers
            // separately for every TUIView.
            Il2CppSystem.Type viewType = Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(Il2CppClassPointerStore<TUIView>.NativeClassPtr));
            Il2CppSystem.Type closedType = openType.MakeGenericType(new Il2CppReferenceArray<Il2CppSystem.Type>(new Il2CppSystem.Type[] { viewType }));
            // Converts the reflected closed type back into a native class pointer, which the token
            // lookup below needs.
            Il2CppClassPointerStore<ISelectableUIElementFactory<TUIView>>.NativeClassPtr = IL2CPP.il2cpp_class_from_type(closedType.TypeHandle.value);
            ISelectableUIElementFactory<TUIView>.NativeMethodInfoPtr_CreateInstance_Public_Abstract_Virtual_New_SelectableUIElement_1_TUIView_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<ISelectableUIElementFactory<TUIView>>.NativeClassPtr, 100663299);
        }

        /// <summary>
        /// Wraps an existing native factory object without running any native code.
        /// </summary>
        public ISelectableUIElementFactory(IntPtr pointer) : base(pointer)
        {
        }

        private static readonly IntPtr NativeMethodInfoPtr_CreateInstance_Public_Abstract_Virtual_New_SelectableUIElement_1_TUIView_0;
    }
}
