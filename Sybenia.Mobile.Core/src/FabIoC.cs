using System;
using System.Collections.Generic;

namespace Sybenia.Mobile
{
    /// <summary>
    /// The app's service locator. A singleton is registered under the type it is asked for, either made at once or
    /// made on its first resolve. A concrete type that nobody registered is made once on its first resolve and kept.
    /// </summary>
    public class FabIoC
    {
        public static FabIoC Instance { get; } = new FabIoC();

        private readonly object sync = new object();
        private readonly Dictionary<Type, Lazy<object>> services = new Dictionary<Type, Lazy<object>>();

        public static void RegisterSingleton(object instance, Type type)
        {
            Instance.Register(type, new Lazy<object>(() => instance));
        }

        public static void RegisterSingletonLazy(Func<object> factory, Type type)
        {
            Instance.Register(type, new Lazy<object>(factory));
        }

        public static T Service<T>()
        {
            return Instance.Resolve<T>();
        }

        /// <summary>
        /// An interface or abstract type that nobody registered has no instance: resolving it throws.
        /// </summary>
        public T Resolve<T>()
        {
            Lazy<object> service;
            lock (sync)
            {
                if (!services.TryGetValue(typeof(T), out service))
                {
                    if (typeof(T).IsInterface || typeof(T).IsAbstract)
                        throw new InvalidOperationException($"[{nameof(FabIoC)}] {typeof(T).Name} is not registered");

                    service = new Lazy<object>(() => Activator.CreateInstance(typeof(T)));
                    services[typeof(T)] = service;
                }
            }

            return (T)service.Value;
        }

        private void Register(Type type, Lazy<object> service)
        {
            lock (sync)
                services[type] = service;
        }
    }
}
