/*
 * Wraps a native factory object that stores a root Transform, a Zenject DiContainer and a UI view
 * prefab, and returns SelectableUIElement<TUIView> wrappers from it. The constructor allocates the
 * native object and runs its native constructor with the three dependencies. CreateInstance then
 * invokes the native method and wraps the result with SelectableUIElement's pointer constructor.
 * The static constructor resolves the closed generic class and caches the field and method handles
 * that the other members use. The underscore properties read and write the stored dependencies
 * directly in native memory.
 */
using System;
using Il2CppInterop.Common.Attributes;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.Attributes;
using Il2CppInterop.Runtime.InteropTypes;
using Il2CppInterop.Runtime.InteropTypes.Arrays;
using UnityEngine;
using Zenject;

namespace ST.UI.UIViewPool;

/// <summary>
/// <para>•選択可能なUI要素インスタンスを作成するためのファクトリークラスを表します。</para>
/// </summary>
/// <typeparam name="TUIView">•UIビューオブジェクトの型。</typeparam>
public class SelectableUIElementFactory<TUIView> : Il2CppSystem.Object where TUIView : class
{
	/// <summary>
	/// Field handles for the stored prefab, container and root, used only by the direct-access
	/// properties to compute each field's offset.
	/// </summary>
	private static readonly IntPtr NativeFieldInfoPtr__uiViewPrefab;

	private static readonly IntPtr NativeFieldInfoPtr__diContainer;

	private static readonly IntPtr NativeFieldInfoPtr__root;

	/// <summary>
	/// Method handles for the native constructor and CreateInstance, looked up by metadata token in
	/// the static constructor.
	/// </summary>
	private static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_Transform_DiContainer_GameObject_0;

	private static readonly IntPtr NativeMethodInfoPtr_CreateInstance_Public_Virtual_Final_New_SelectableUIElement_1_TUIView_0;

	/// <summary>
	/// The native signature takes root, container, then prefab, which is the reverse of the field
	/// declaration order above. The ptr indexes must follow the signature, not the fields.
	/// </summary>
	[CallerCount(0), CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 0, XrefRangeEnd = 0, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
	public unsafe SelectableUIElementFactory(Transform root, DiContainer diContainer, GameObject uiViewPrefab) : this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<SelectableUIElementFactory<TUIView>>.NativeClassPtr))
	{
		IntPtr intPtr = default;
		IntPtr* ptr = stackalloc IntPtr[3];
		*ptr = IL2CPP.Il2CppObjectBaseToPtr(root);
		ptr[1] = IL2CPP.Il2CppObjectBaseToPtr(diContainer);
		ptr[2] = IL2CPP.Il2CppObjectBaseToPtr(uiViewPrefab);
		IL2CPP.il2cpp_runtime_invoke(SelectableUIElementFactory<TUIView>.NativeMethodInfoPtr__ctor_Public_Void_Transform_DiContainer_GameObject_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)ptr, ref intPtr);
		// Turns an exception raised by the native constructor into a managed exception thrown
		// here.
		Il2CppException.RaiseExceptionIfNecessary(intPtr);
	}

	/// <summary>
	/// Invokes the native CreateInstance with no arguments. A zero result maps to null; otherwise
	/// the pointer is wrapped with SelectableUIElement's IntPtr constructor, so no second native
	/// constructor runs on the returned object.
	/// </summary>
	[CallerCount(0), CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 904445, XrefRangeEnd = 904451, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
	public unsafe virtual SelectableUIElement<TUIView> CreateInstance()
	{
		IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
		IntPtr intPtr = default;
		IntPtr intPtr2 = IL2CPP.il2cpp_runtime_invoke(SelectableUIElementFactory<TUIView>.NativeMethodInfoPtr_CreateInstance_Public_Virtual_Final_New_SelectableUIElement_1_TUIView_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref intPtr);
		Il2CppException.RaiseExceptionIfNecessary(intPtr);
		return (intPtr2 == IntPtr.Zero) ? null : new SelectableUIElement<TUIView>(intPtr2);
	}

	static SelectableUIElementFactory()
	{
		// Closes the open SelectableUIElementFactory`1 class over TUIView's registered native
		// class and stores the result for allocation and the handle lookups below.
		Il2CppClassPointerStore<SelectableUIElementFactory<TUIView>>.NativeClassPtr = IL2CPP.il2cpp_class_from_type(Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(IL2CPP.GetIl2CppClass("ST.UI.UIViewPool.dll", "ST.UI.UIViewPool", "SelectableUIElementFactory`1"))).MakeGenericType(new Il2CppReferenceArray<Il2CppSystem.Type>(new Il2CppSystem.Type[]
		{
			Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(Il2CppClassPointerStore<TUIView>.NativeClassPtr))
		})).TypeHandle.value);
		// Initialises the native class before fields and methods are looked up on it.
		IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<SelectableUIElementFactory<TUIView>>.NativeClassPtr);
		SelectableUIElementFactory<TUIView>.NativeFieldInfoPtr__uiViewPrefab = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<SelectableUIElementFactory<TUIView>>.NativeClassPtr, "_uiViewPrefab");
		SelectableUIElementFactory<TUIView>.NativeFieldInfoPtr__diContainer = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<SelectableUIElementFactory<TUIView>>.NativeClassPtr, "_diContainer");
		SelectableUIElementFactory<TUIView>.NativeFieldInfoPtr__root = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<SelectableUIElementFactory<TUIView>>.NativeClassPtr, "_root");
		SelectableUIElementFactory<TUIView>.NativeMethodInfoPtr__ctor_Public_Void_Transform_DiContainer_GameObject_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<SelectableUIElementFactory<TUIView>>.NativeClassPtr, 100663330);
		SelectableUIElementFactory<TUIView>.NativeMethodInfoPtr_CreateInstance_Public_Virtual_Final_New_SelectableUIElement_1_TUIView_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<SelectableUIElementFactory<TUIView>>.NativeClassPtr, 100663331);
	}

	/// <summary>
	/// Binds a wrapper to an existing native object without running the native constructor; the
	/// public constructor chains through it after allocating.
	/// </summary>
	public SelectableUIElementFactory(IntPtr pointer) : base(pointer)
	{
	}

	public unsafe GameObject _uiViewPrefab
	{
		get
		{
			// Reads the prefab reference directly at its field offset; a zero pointer gives null.
			IntPtr intPtr = *(IntPtr*)(IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(SelectableUIElementFactory<TUIView>.NativeFieldInfoPtr__uiViewPrefab));
			return (intPtr == IntPtr.Zero) ? null : new GameObject(intPtr);
		}
		set
		{
			IntPtr intPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			// Writes through the GC write barrier so the collector sees the new reference; a null
			// value stores a zero pointer.
			IL2CPP.il2cpp_gc_wbarrier_set_field(intPtr, intPtr + (int)IL2CPP.il2cpp_field_get_offset(SelectableUIElementFactory<TUIView>.NativeFieldInfoPtr__uiViewPrefab), IL2CPP.Il2CppObjectBaseToPtr(value));
		}
	}

	public unsafe DiContainer _diContainer
	{
		get
		{
			// Direct read of the container field; a zero pointer gives null, otherwise a new
			// DiContainer wrapper is returned.
			IntPtr intPtr = *(IntPtr*)(IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(SelectableUIElementFactory<TUIView>.NativeFieldInfoPtr__diContainer));
			return (intPtr == IntPtr.Zero) ? null : new DiContainer(intPtr);
		}
		set
		{
			IntPtr intPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			IL2CPP.il2cpp_gc_wbarrier_set_field(intPtr, intPtr + (int)IL2CPP.il2cpp_field_get_offset(SelectableUIElementFactory<TUIView>.NativeFieldInfoPtr__diContainer), IL2CPP.Il2CppObjectBaseToPtr(value));
		}
	}

	public unsafe Transform _root
	{
		get
		{
			// Direct read of the root field; a zero pointer gives null.
			IntPtr intPtr = *(IntPtr*)(IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(SelectableUIElementFactory<TUIView>.NativeFieldInfoPtr__root));
			return (intPtr == IntPtr.Zero) ? null : new Transform(intPtr);
		}
		set
		{
			IntPtr intPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			// Same barrier-based store as the other setters, at the root field's offset.
			IL2CPP.il2cpp_gc_wbarrier_set_field(intPtr, intPtr + (int)IL2CPP.il2cpp_field_get_offset(SelectableUIElementFactory<TUIView>.NativeFieldInfoPtr__root), IL2CPP.Il2CppObjectBaseToPtr(value));
		}
	}
}
