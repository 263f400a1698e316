/*
 * Checks that the generic methods of IUIViewPool return native objects whose runtime class matches
 * the requested view type. This holds both for the plain sequence request and for the request that
 * yields arrays. Switching the type argument must produce a separately closed method.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes;
using Il2CppInterop.Runtime.InteropTypes.Arrays;
using ST.UI.UIViewPool;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class IUIViewPoolTests
{
    /// <summary>
    /// The pool wraps an object allocated directly with il2cpp_object_new, so each test instance
    /// works on its own native pool.
    /// </summary>
    private readonly IUIViewPool _pool = new IUIViewPool(IL2CPP.il2cpp_object_new(IL2CPP.GetIl2CppClass("StandIn.dll", "Il2CppHost", "UIViewPool")));

    private static IntPtr ClassOf(Il2CppObjectBase view)
    {
        // The first pointer-sized word of an IL2CPP object is its class pointer, so this reads the
        // view's actual native class.
        return Marshal.ReadIntPtr(view.Pointer);
    }

    [Fact]
    public void RequestsReturnViewsOfTheViewType()
    {
        Selectable[] views = _pool.RequestUIViews<Selectable>(3).ToArray();
        Il2CppArrayBase<Selectable> array = Assert.Single(_pool.RequestAllUIViews<Selectable>(2));

        Assert.Equal(3, views.Length);
        Assert.All(views, view => Assert.Equal(Il2CppClassPointerStore<Selectable>.NativeClassPtr, ClassOf(view)));
        Assert.Equal(2, array.Length);
        Assert.All(array, view => Assert.Equal(Il2CppClassPointerStore<Selectable>.NativeClassPtr, ClassOf(view)));
    }

    [Fact]
    public void EachViewTypeClosesItsOwnMethod()
    {
        // Requesting Selectable first means a Selectable-closed method already exists, yet the
        // Transform requests below must still yield Transform objects.
        _pool.RequestUIViews<Selectable>(1).ToArray();

        Transform view = Assert.Single(_pool.RequestUIViews<Transform>(1));
        Il2CppArrayBase<Transform> array = Assert.Single(_pool.RequestAllUIViews<Transform>(1));

        Assert.Equal(Il2CppClassPointerStore<Transform>.NativeClassPtr, ClassOf(view));
        Assert.Equal(Il2CppClassPointerStore<Transform>.NativeClassPtr, ClassOf(Assert.Single(array)));
    }
}
