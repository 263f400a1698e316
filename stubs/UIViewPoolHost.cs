// Stand-in for the game's native ST.UI.UIViewPool.dll in the stand-in host (Il2CppHost.cs): its
// classes with the field names and method tokens that the proxies in src/ name, and their bodies.
using System;
using System.Linq;

namespace Il2CppHost
{
    public static unsafe class UIViewPoolHost
    {
        private const string Assembly = "ST.UI.UIViewPool.dll";

        private const string Namespace = "ST.UI.UIViewPool";

        public static void Define()
        {
            Host.Define(Assembly, Namespace, "GameObjectFactory", "_prefab", "_root", "_diContainer")
                .Method(".ctor", 100663297, (method, self, args) => Store(self, args, "_prefab", "_root", "_diContainer"))
                .Method("Create", 100663298, (method, self, args) => Host.Call(Host.Get(self, "_diContainer"), "InstantiatePrefab", Host.Get(self, "_prefab"), Host.Get(self, "_root")));
            Host.Define(Assembly, Namespace, "SelectableUIElement`1", "<UIGameObject>k__BackingField", "<View>k__BackingField", "<Selectable>k__BackingField")
                .Method("get_UIGameObject", 100663326, Getter("<UIGameObject>k__BackingField"))
                .Method("get_View", 100663327, Getter("<View>k__BackingField"))
                .Method("get_Selectable", 100663328, Getter("<Selectable>k__BackingField"))
                .Method(".ctor", 100663329, (method, self, args) => Store(self, args, "<UIGameObject>k__BackingField", "<View>k__BackingField", "<Selectable>k__BackingField"));
            Host.Define(Assembly, Namespace, "ISelectableUIElementFactory`1").Method("CreateInstance", 100663299, null);
            Host.Define(Assembly, Namespace, "SelectableUIElementFactory`1", "_uiViewPrefab", "_diContainer", "_root")
                .Method(".ctor", 100663330, (method, self, args) => Store(self, args, "_root", "_diContainer", "_uiViewPrefab"))
                .Method("CreateInstance", 100663331, (method, self, args) => CreateInstance(method.Declaring.GenericArgs, self));
            Host.Define(Assembly, Namespace, "IUIViewPool").Method("RequestUIViews", 100663300, null).Method("RequestAllUIViews", 100663301, null);
            // Stands in for the pool that the game hands out, which can't be had here: each
            // request makes size new views of the class that the method is closed over.
            Host.Define("StandIn.dll", "Il2CppHost", "UIViewPool")
                .Method("RequestUIViews", 0, (method, self, args) => Host.NewArray(NewViews(method, *(int*)args[0])))
                .Method("RequestAllUIViews", 0, (method, self, args) => Host.NewArray(new[] { Host.NewArray(NewViews(method, *(int*)args[0])) }));
        }

        private static IntPtr[] NewViews(NativeMethod method, int size)
        {
            return Enumerable.Range(0, size).Select(i => Host.New(method.GenericArgs[0])).ToArray();
        }

        /// <summary>
        /// SelectableUIElementFactory`1.CreateInstance: instantiates the prefab under the root and
        /// wraps the copy, its component of the view's class and its Selectable in a new element.
        /// </summary>
        private static IntPtr CreateInstance(NativeClass[] typeArgs, IntPtr self)
        {
            IntPtr gameObject = Host.Call(Host.Get(self, "_diContainer"), "InstantiatePrefab", Host.Get(self, "_uiViewPrefab"), Host.Get(self, "_root"));
            IntPtr element = Host.New(Host.Find(Assembly, Namespace, "SelectableUIElement`1").MakeGeneric(typeArgs));
            IntPtr selectableClass = Host.Find("UnityEngine.UI.dll", "UnityEngine.UI", "Selectable").Pointer;
            Host.Call(element, ".ctor", gameObject, UnityHost.GetComponent(gameObject, typeArgs[0].Pointer), UnityHost.GetComponent(gameObject, selectableClass));
            return element;
        }

        private static NativeBody Getter(string field)
        {
            return (method, self, args) => Host.Get(self, field);
        }

        /// <summary>
        /// A constructor body: stores its object arguments, in order, in the named fields.
        /// </summary>
        private static IntPtr Store(IntPtr self, IntPtr* args, params string[] fields)
        {
            for (int i = 0; i < fields.Length; i++)
            {
                Host.Set(self, fields[i], args[i]);
            }
            return IntPtr.Zero;
        }
    }
}
