// The library's example: a LoopUIViewPool over a SelectableUIElementFactory in the stand-in host,
// asked for 3 views and then 2.
using System;
using System.Collections.Generic;
using ST.UI.UIViewPool;
using UnityEngine;
using UnityEngine.UI;
using Zenject;

// Builds a prefab with a Selectable, a root and a factory over them, and puts the factory behind a
// LoopUIViewPool. It then requests 3 views and then 2. After each request it prints every element
// in the pool's list with its name, whether it is shown, and the elements its up and down
// navigation point to.
GameObject prefab = new GameObject("Item");
prefab.AddComponent<Selectable>();
Transform root = new GameObject("Root").transform;
SelectableUIElementFactory<Selectable> factory = new SelectableUIElementFactory<Selectable>(root, new DiContainer(), prefab);
LoopUIViewPool<Selectable> pool = new LoopUIViewPool<Selectable>(new ISelectableUIElementFactory<Selectable>(factory.Pointer));

foreach (int size in new[] { 3, 2 })
{
    pool.RequestUIViews(size);
    Console.WriteLine($"RequestUIViews({size}):");
    List<SelectableUIElement<Selectable>> elements = pool._selectableUIElements;
    // Matches by native pointer, because each read of navigation wraps its targets in new proxies.
    // A target outside the list prints as element -1.
    string Describe(Selectable selectable) => selectable == null ? "none" : "element " + elements.FindIndex(element => element.Selectable.Pointer == selectable.Pointer);
    for (int i = 0; i < elements.Count; i++)
    {
        GameObject gameObject = elements[i].UIGameObject;
        Navigation navigation = elements[i].Selectable.navigation;
        Console.WriteLine($"  element {i} '{gameObject.name}': {(gameObject.activeSelf ? "shown" : "hidden")}, up -> {Describe(navigation.selectOnUp)}, down -> {Describe(navigation.selectOnDown)}");
    }
}
