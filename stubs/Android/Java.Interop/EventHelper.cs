// Stand-in for Java.Interop's EventHelper (no Android here): the C# events of a binding share one listener
// implementor, made and handed to Java with the first handler and taken back when the last one goes.
using System;

namespace Java.Interop
{
    public static class EventHelper
    {
        public static void AddEventHandler<TInterface, TImplementor>(ref WeakReference implementor, Func<TImplementor> creator,
            Action<TInterface> setListener, Action<TImplementor> add)
            where TImplementor : Java.Lang.Object, TInterface
        {
            var impl = implementor?.Target as TImplementor;
            if (impl == null)
            {
                impl = creator();
                implementor = new WeakReference(impl, true);
                setListener(impl);
            }
            add(impl);
        }

        public static void RemoveEventHandler<TInterface, TImplementor>(ref WeakReference implementor, Func<TImplementor, bool> empty,
            Action<TInterface> unsetListener, Action<TImplementor> remove)
            where TImplementor : Java.Lang.Object, TInterface
        {
            var impl = implementor?.Target as TImplementor;
            if (impl == null)
                return;
            remove(impl);
            if (empty(impl))
            {
                unsetListener(impl);
                impl.Dispose();
                implementor = null;
            }
        }
    }
}
