/*
 * Runs the given action at once; its exceptions reach the caller.
 */
using System;

namespace ST.UI.UIViewPool
{
    internal static class Unsafe
    {
        public static void Invoke(Action action)
        {
            action();
        }
    }
}
