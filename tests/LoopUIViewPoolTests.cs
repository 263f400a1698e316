/*
 * Drives LoopUIViewPool over Selectable items made by a real SelectableUIElementFactory. The tests
 * check that requests show the right number of pooled elements, reuse earlier elements instead of
 * creating new ones, and hide the rest. They also check that the shown elements' explicit up and
 * down navigation forms a closed loop. xUnit builds a new instance for each test, so each test
 * starts with an empty pool and its own root.
 */
using System.Linq;
using ST.UI.UIViewPool;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Zenject;

public class LoopUIViewPoolTests
{
    private readonly Transform _root = new GameObject("Root").transform;

    private readonly LoopUIViewPool<Selectable> _pool;

    public LoopUIViewPoolTests()
    {
        GameObject prefab = new GameObject("Item");
        prefab.AddComponent<Selectable>();
        SelectableUIElementFactory<Selectable> factory = new SelectableUIElementFactory<Selectable>(_root, new DiContainer(), prefab);
        // The pool takes the interface type, so the concrete factory is rewrapped through its
        // native pointer.
        _pool = new LoopUIViewPool<Selectable>(new ISelectableUIElementFactory<Selectable>(factory.Pointer));
    }

    /// <summary>
    /// Checks the wrap-around ends of the loop: up from the first element leads to the last, and
    /// down from the last leads back to the first.
    /// </summary>
    private static void AssertLinked(Selectable first, Selectable second, Selectable secondToLast, Selectable last)
    {
        Assert.Equal(Navigation.Mode.Explicit, first.navigation.mode);
        Assert.Equal(last.Pointer, first.navigation.selectOnUp.Pointer);
        Assert.Equal(second.Pointer, first.navigation.selectOnDown.Pointer);
        Assert.Equal(Navigation.Mode.Explicit, last.navigation.mode);
        Assert.Equal(secondToLast.Pointer, last.navigation.selectOnUp.Pointer);
        Assert.Equal(first.Pointer, last.navigation.selectOnDown.Pointer);
    }

    [Fact]
    public void RequestsShowElementsAndLoopTheirNavigation()
    {
        Selectable[] views = _pool.RequestUIViews(3).ToArray();
        SelectableUIElement<Selectable>[] elements = _pool._selectableUIElements.ToArray();

        Assert.Equal(3, elements.Length);
        Assert.Equal(elements.Select(element => element.View.Pointer), views.Select(view => view.Pointer));
        Assert.All(elements, element => Assert.Equal(_root.Pointer, element.UIGameObject.transform.parent.Pointer));
        AssertLinked(views[0], views[1], views[1], views[2]);

        // Asking for 2 after 3 keeps the same three elements and leaves the third inactive. It
        // rebuilds the loop over two, so views[0] and views[1] point at each other both up and
        // down.
        Selectable[] fewer = _pool.RequestUIViews(2).ToArray();

        Assert.Equal(elements.Select(element => element.Pointer), _pool._selectableUIElements.Select(element => element.Pointer));
        Assert.Equal(views.Take(2).Select(view => view.Pointer), fewer.Select(view => view.Pointer));
        Assert.True(elements[1].UIGameObject.activeSelf);
        Assert.False(elements[2].UIGameObject.activeSelf);
        AssertLinked(views[0], views[1], views[0], views[1]);
    }

    [Fact]
    public void EmptyRequestHidesAllAndReturnsNothing()
    {
        // After requests for 2 and then 0, both elements stay pooled but inactive; a later request
        // for 1 reactivates just the first.
        _pool.RequestUIViews(2);

        Assert.Empty(_pool.RequestUIViews(0));
        Assert.All(_pool._selectableUIElements, element => Assert.False(element.UIGameObject.activeSelf));

        _pool.RequestUIViews(1);

        Assert.True(_pool._selectableUIElements[0].UIGameObject.activeSelf);
        Assert.False(_pool._selectableUIElements[1].UIGameObject.activeSelf);
    }

    [Fact]
    public void SingleElementLeadsToItself()
    {
        Selectable view = Assert.Single(_pool.RequestUIViews(1));

        AssertLinked(view, view, view, view);
    }
}
