/*
 * Checks SelectableUIElementFactory and SelectableUIElement. Each CreateInstance call must produce
 * a new copy of the prefab under the root. View is taken from that copy as the view type, and
 * Selectable is taken as its Selectable component. The factory is exercised both directly and
 * through the ISelectableUIElementFactory wrapper. The element constructor's argument order is
 * checked against the fields it stores.
 */
using ST.UI.UIViewPool;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Zenject;

public class SelectableUIElementTests
{
    private readonly GameObject _prefab = new GameObject("View");

    private readonly Transform _root = new GameObject("Root").transform;

    private readonly DiContainer _container = new DiContainer();

    public SelectableUIElementTests()
    {
        _prefab.AddComponent<Selectable>();
    }

    /// <summary>
    /// Shared checks for an element built from _prefab with Selectable as view type. Its game
    /// object must be a copy rather than the prefab and must sit under _root. View and Selectable
    /// must both resolve to the copy's single Selectable component.
    /// </summary>
    private void AssertCopyUnderRoot(SelectableUIElement<Selectable> element)
    {
        Assert.NotEqual(_prefab.Pointer, element.UIGameObject.Pointer);
        Assert.Equal(_root.Pointer, element.UIGameObject.transform.parent.Pointer);
        Assert.Equal(element.UIGameObject.GetComponent<Selectable>().Pointer, element.View.Pointer);
        Assert.Equal(element.View.Pointer, element.Selectable.Pointer);
    }

    [Fact]
    public void FactoryCreatesNewCopyOfPrefabEachCall()
    {
        SelectableUIElementFactory<Selectable> factory = new SelectableUIElementFactory<Selectable>(_root, _container, _prefab);

        SelectableUIElement<Selectable> first = factory.CreateInstance();
        SelectableUIElement<Selectable> second = factory.CreateInstance();

        AssertCopyUnderRoot(first);
        AssertCopyUnderRoot(second);
        Assert.NotEqual(first.UIGameObject.Pointer, second.UIGameObject.Pointer);
        Assert.Equal(_prefab.Pointer, factory._uiViewPrefab.Pointer);
        Assert.Equal(_root.Pointer, factory._root.Pointer);
        Assert.Equal(_container.Pointer, factory._diContainer.Pointer);
    }

    [Fact]
    public void InterfaceDispatchesToNativeFactory()
    {
        SelectableUIElementFactory<Selectable> factory = new SelectableUIElementFactory<Selectable>(_root, _container, _prefab);

        // Wrapping the concrete factory's pointer in the interface type must still reach the
        // native CreateInstance and yield a proper copy.
        AssertCopyUnderRoot(new ISelectableUIElementFactory<Selectable>(factory.Pointer).CreateInstance());
    }

    [Fact]
    public void EachViewTypeClosesItsOwnNativeClass()
    {
        // With Transform as the view type, View must be the copy's transform. Selectable is still
        // filled from the copy's Selectable component, so the generic argument changes which
        // component fills View.
        SelectableUIElement<Transform> element = new SelectableUIElementFactory<Transform>(_root, _container, _prefab).CreateInstance();

        Assert.Equal(element.UIGameObject.transform.Pointer, element.View.Pointer);
        Assert.Equal(element.UIGameObject.GetComponent<Selectable>().Pointer, element.Selectable.Pointer);
    }

    [Fact]
    public void ConstructorStoresArgumentsInNativeOrder()
    {
        GameObject gameObject = new GameObject("Element");
        Selectable selectable = gameObject.AddComponent<Selectable>();

        SelectableUIElement<Transform> element = new SelectableUIElement<Transform>(gameObject, gameObject.transform, selectable);
        // A null Selectable is accepted, leaving both the property and its backing field null.
        SelectableUIElement<Transform> withoutSelectable = new SelectableUIElement<Transform>(gameObject, gameObject.transform, null);

        Assert.Equal(gameObject.Pointer, element.UIGameObject.Pointer);
        Assert.Equal(gameObject.transform.Pointer, element.View.Pointer);
        Assert.Equal(selectable.Pointer, element.Selectable.Pointer);
        Assert.Equal(gameObject.Pointer, element._UIGameObject_k__BackingField.Pointer);
        Assert.Equal(gameObject.transform.Pointer, element._View_k__BackingField.Pointer);
        Assert.Equal(selectable.Pointer, element._Selectable_k__BackingField.Pointer);
        Assert.Null(withoutSelectable.Selectable);
        Assert.Null(withoutSelectable._Selectable_k__BackingField);
    }
}
