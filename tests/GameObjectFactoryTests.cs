/*
 * Checks GameObjectFactory through its native object. Create must return a fresh copy of the
 * prefab, parented under the given root. The constructor must store the prefab, root and container
 * in the matching fields. A native failure in Create must surface as a managed exception.
 */
using Il2CppInterop.Runtime;
using ST.UI.UIViewPool;
using UnityEngine;
using Xunit;
using Zenject;

public class GameObjectFactoryTests
{
    [Fact]
    public void CreateInstantiatesPrefabUnderRoot()
    {
        GameObject prefab = new GameObject("Prefab");
        Transform root = new GameObject("Root").transform;

        GameObject created = new GameObjectFactory(prefab, root, new DiContainer()).Create();

        // Distinct pointers show Create copied the prefab instead of returning it. The copy also
        // keeps the prefab's name, and the prefab itself stays unparented.
        Assert.NotEqual(prefab.Pointer, created.Pointer);
        Assert.Equal("Prefab", created.name);
        Assert.Equal(root.Pointer, created.transform.parent.Pointer);
        Assert.Null(prefab.transform.parent);
    }

    [Fact]
    public void ConstructorPassesArgumentsInNativeOrder()
    {
        GameObject prefab = new GameObject("Prefab");
        Transform root = new GameObject("Root").transform;
        DiContainer container = new DiContainer();

        GameObjectFactory factory = new GameObjectFactory(prefab, root, container);

        Assert.Equal(prefab.Pointer, factory._prefab.Pointer);
        Assert.Equal(root.Pointer, factory._root.Pointer);
        Assert.Equal(container.Pointer, factory._diContainer.Pointer);
    }

    [Fact]
    public void NativeFailureInCreateIsRethrown()
    {
        GameObjectFactory factory = new GameObjectFactory(null, new GameObject("Root").transform, new DiContainer());

        // A null prefab makes the native Create fail, and the interop layer is expected to raise
        // that failure as Il2CppException.
        Assert.Throws<Il2CppException>(() => factory.Create());
    }
}
