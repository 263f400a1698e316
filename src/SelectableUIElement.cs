/*
 * Wraps a native IL2CPP object that pairs a UI GameObject, a view of type TUIView and a
 * Selectable, and forwards each public member to that object through the IL2CPP runtime. The
 * static constructor resolves the native class for the closed generic type, initialises it, and
 * caches field and method handles. The constructor and the three getters invoke native methods
 * through those cached handles. The getters turn each returned pointer into a managed wrapper. The
 * backing-field properties instead read or write the object's memory directly, at offsets taken
 * from the cached field handles.
 */
using System;
using Il2CppInterop.Common.Attributes;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.Attributes;
using Il2CppInterop.Runtime.InteropTypes;
using Il2CppInterop.Runtime.InteropTypes.Arrays;
using UnityEngine;
using UnityEngine.UI;

namespace ST.UI.UIViewPool;

/// <summary>
/// <para>•Unity の UI GameObject と選択可能な UI ビュー インスタンスを表します。</para>
/// </summary>
/// <typeparam name="TUIView">•UI ビュー オブジェクトの型。</typeparam>
public class SelectableUIElement<TUIView> : Il2CppSystem.Object where TUIView : class
{
	/// <summary>
	/// Handles for the three backing fields, set once in the static constructor and used only by
	/// the direct-access properties at the end of the class to find each field's offset inside the
	/// native object.
	/// </summary>
	private static readonly IntPtr NativeFieldInfoPtr__UIGameObject_k__BackingField;

	private static readonly IntPtr NativeFieldInfoPtr__View_k__BackingField;

	private static readonly IntPtr NativeFieldInfoPtr__Selectable_k__BackingField;

	/// <summary>
	/// Method handles for the three getters and the constructor, looked up by metadata token in the
	/// static constructor and passed to il2cpp_runtime_invoke.
	/// </summary>
	private static readonly IntPtr NativeMethodInfoPtr_get_UIGameObject_Public_get_GameObject_0;

	private static readonly IntPtr NativeMethodInfoPtr_get_View_Public_get_TUIView_0;

	private static readonly IntPtr NativeMethodInfoPtr_get_Selectable_Public_get_Selectable_0;

	private static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_GameObject_TUIView_Selectable_0;

	/// <summary>
	/// Allocates a new native object of the closed generic class through the this(IntPtr) chain,
	/// which binds the wrapper to it before the body runs. The body then runs the native
	/// constructor on that object with the three arguments.
	/// </summary>
	[CallerCount(0), CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 0, XrefRangeEnd = 0, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
	public unsafe SelectableUIElement(GameObject uiGameObject, TUIView view, Selectable selectable) : this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<SelectableUIElement<TUIView>>.NativeClassPtr))
	{
		// Receives the exception pointer from the native call; RaiseExceptionIfNecessary checks it
		// right after the invoke.
		IntPtr intPtr = default;
		// Argument order must match the native signature: game object, view, selectable. Null
		// arguments pass through as zero pointers.
		IntPtr* ptr = stackalloc IntPtr[3];
		*ptr = IL2CPP.Il2CppObjectBaseToPtr(uiGameObject);
		// view is cast with as, so a TUIView that is not an interop object becomes null and goes
		// over as a zero pointer.
		ptr[1] = IL2CPP.Il2CppObjectBaseToPtr(view as Il2CppObjectBase);
		ptr[2] = IL2CPP.Il2CppObjectBaseToPtr(selectable);
		IL2CPP.il2cpp_runtime_invoke(SelectableUIElement<TUIView>.NativeMethodInfoPtr__ctor_Public_Void_GameObject_TUIView_Selectable_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)ptr, ref intPtr);
		// Turns a non-zero exception pointer from the native constructor into a managed exception
		// thrown from this constructor.
		Il2CppException.RaiseExceptionIfNecessary(intPtr);
	}

	/// <summary>
	/// The getter calls the native getter with no arguments. A zero return maps to null; otherwise
	/// each call creates a new GameObject wrapper around the returned pointer, so two reads give
	/// distinct wrapper instances.
	/// </summary>
	public unsafe GameObject UIGameObject
	{
		[CallerCount(47), CachedScanResults(RefRangeStart = 23339, RefRangeEnd = 23386, XrefRangeStart = 23339, XrefRangeEnd = 23386, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
		get
		{
			IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			IntPtr intPtr = default;
			IntPtr intPtr2 = IL2CPP.il2cpp_runtime_invoke(SelectableUIElement<TUIView>.NativeMethodInfoPtr_get_UIGameObject_Public_get_GameObject_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref intPtr);
			Il2CppException.RaiseExceptionIfNecessary(intPtr);
			return (intPtr2 == IntPtr.Zero) ? null : new GameObject(intPtr2);
		}
	}

	public unsafe TUIView View
	{
		[CallerCount(10), CachedScanResults(RefRangeStart = 3009, RefRangeEnd = 3019, XrefRangeStart = 3009, XrefRangeEnd = 3019, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
		get
		{
			IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			IntPtr intPtr = default;
			IntPtr intPtr2 = IL2CPP.il2cpp_runtime_invoke(SelectableUIElement<TUIView>.NativeMethodInfoPtr_get_View_Public_get_TUIView_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref intPtr);
			Il2CppException.RaiseExceptionIfNecessary(intPtr);
			// TUIView is only constrained to class, so the result goes through
			// PointerToValueGeneric. The second argument is false because intPtr2 is the returned
			// object pointer, whereas _View_k__BackingField passes a field address with true.
			return IL2CPP.PointerToValueGeneric<TUIView>(intPtr2, false, true);
		}
	}

	public unsafe Selectable Selectable
	{
		[CallerCount(8), CachedScanResults(RefRangeStart = 25516, RefRangeEnd = 25524, XrefRangeStart = 25516, XrefRangeEnd = 25524, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
		get
		{
			IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			IntPtr intPtr = default;
			IntPtr intPtr2 = IL2CPP.il2cpp_runtime_invoke(SelectableUIElement<TUIView>.NativeMethodInfoPtr_get_Selectable_Public_get_Selectable_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref intPtr);
			Il2CppException.RaiseExceptionIfNecessary(intPtr);
			// Same pattern as UIGameObject: a zero pointer maps to null, otherwise a new
			// Selectable wrapper is returned.
			return (intPtr2 == IntPtr.Zero) ? null : new Selectable(intPtr2);
		}
	}

	static SelectableUIElement()
	{
		// Finds the open SelectableUIElement`1 class in ST.UI.UIViewPool.dll and closes it over
		// the native class registered for TUIView. It then stores the result where the constructor
		// allocates from and where every handle lookup below reads it.
		Il2CppClassPointerStore<SelectableUIElement<TUIView>>.NativeClassPtr = IL2CPP.il2cpp_class_from_type(Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(IL2CPP.GetIl2CppClass("ST.UI.UIViewPool.dll", "ST.UI.UIViewPool", "SelectableUIElement`1"))).MakeGenericType(new Il2CppReferenceArray<Il2CppSystem.Type>(new Il2CppSystem.Type[]
		{
			Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(Il2CppClassPointerStore<TUIView>.NativeClassPtr))
		})).TypeHandle.value);
		// Runs the native class initialiser before any handle is looked up or any instance is
		// created.
		IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<SelectableUIElement<TUIView>>.NativeClassPtr);
		// Fields are looked up by their exact native names and methods by metadata token; both
		// must match the native class for the handles to resolve.
		SelectableUIElement<TUIView>.NativeFieldInfoPtr__UIGameObject_k__BackingField = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<SelectableUIElement<TUIView>>.NativeClassPtr, "<UIGameObject>k__BackingField");
		SelectableUIElement<TUIView>.NativeFieldInfoPtr__View_k__BackingField = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<SelectableUIElement<TUIView>>.NativeClassPtr, "<View>k__BackingField");
		SelectableUIElement<TUIView>.NativeFieldInfoPtr__Selectable_k__BackingField = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<SelectableUIElement<TUIView>>.NativeClassPtr, "<Selectable>k__BackingField");
		SelectableUIElement<TUIView>.NativeMethodInfoPtr_get_UIGameObject_Public_get_GameObject_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<SelectableUIElement<TUIView>>.NativeClassPtr, 100663326);
		SelectableUIElement<TUIView>.NativeMethodInfoPtr_get_View_Public_get_TUIView_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<SelectableUIElement<TUIView>>.NativeClassPtr, 100663327);
		SelectableUIElement<TUIView>.NativeMethodInfoPtr_get_Selectable_Public_get_Selectable_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<SelectableUIElement<TUIView>>.NativeClassPtr, 100663328);
		SelectableUIElement<TUIView>.NativeMethodInfoPtr__ctor_Public_Void_GameObject_TUIView_Selectable_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<SelectableUIElement<TUIView>>.NativeClassPtr, 100663329);
	}

	/// <summary>
	/// Binds a wrapper to an existing native object without running a native constructor. The
	/// public constructor's this(...) chain and the factory's CreateInstance both rely on it.
	/// </summary>
	public SelectableUIElement(IntPtr pointer) : base(pointer)
	{
	}

	public unsafe GameObject _UIGameObject_k__BackingField
	{
		get
		{
			// Reads the field straight from the object's memory at its offset, without going
			// through the native getter; a zero pointer gives null.
			IntPtr intPtr = *(IntPtr*)(IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(SelectableUIElement<TUIView>.NativeFieldInfoPtr__UIGameObject_k__BackingField));
			return (intPtr == IntPtr.Zero) ? null : new GameObject(intPtr);
		}
		set
		{
			IntPtr intPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			// Stores through the GC write barrier rather than a plain memory write, so the
			// collector records the new reference; a null value is written as a zero pointer.
			IL2CPP.il2cpp_gc_wbarrier_set_field(intPtr, intPtr + (int)IL2CPP.il2cpp_field_get_offset(SelectableUIElement<TUIView>.NativeFieldInfoPtr__UIGameObject_k__BackingField), IL2CPP.Il2CppObjectBaseToPtr(value));
		}
	}

	public unsafe TUIView _View_k__BackingField
	{
		get
		{
			// Passes the field's address with true as the field-pointer flag, so the helper
			// dereferences it. Unlike the other two backing fields, this property has no setter.
			return IL2CPP.PointerToValueGeneric<TUIView>(IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(SelectableUIElement<TUIView>.NativeFieldInfoPtr__View_k__BackingField), true, false);
		}
	}

	public unsafe Selectable _Selectable_k__BackingField
	{
		get
		{
			// Same direct read as _UIGameObject_k__BackingField, at the Selectable field's offset.
			IntPtr intPtr = *(IntPtr*)(IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(SelectableUIElement<TUIView>.NativeFieldInfoPtr__Selectable_k__BackingField));
			return (intPtr == IntPtr.Zero) ? null : new Selectable(intPtr);
		}
		set
		{
			IntPtr intPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			IL2CPP.il2cpp_gc_wbarrier_set_field(intPtr, intPtr + (int)IL2CPP.il2cpp_field_get_offset(SelectableUIElement<TUIView>.NativeFieldInfoPtr__Selectable_k__BackingField), IL2CPP.Il2CppObjectBaseToPtr(value));
		}
	}
}
