// Stand-in for the game's native ST.UI.UIViewPool.dll in the stand-in host (Il2CppHost.cs): its
// classes with the field names and method tokens that the proxies in src/ name, and their bodies.
using System;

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
