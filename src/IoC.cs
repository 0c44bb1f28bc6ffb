using System;
using System.Collections.Generic;

namespace BravaRex.Common
{
    /// <summary>
    /// The library's service locator: the hosting program registers an instance for each
    /// interface, and library classes such as DriverWrapper resolve it when none is passed in.
    /// </summary>
    public static class IoC
    {
        private static readonly Dictionary<Type, object> registrations = new Dictionary<Type, object>();

        /// <summary>
        /// Registers the instance that Resolve hands back for T, replacing any earlier one.
        /// </summary>
        public static void Register<T>(T instance)
        {
            Contract.Assert(instance != null, "Registered instance of {0} must not be null", typeof(T).Name);
            lock (registrations)
            {
                registrations[typeof(T)] = instance;
            }
        }

        /// <summary>
        /// Returns the instance registered for T; an unregistered type fails the contract.
        /// </summary>
        public static T Resolve<T>()
        {
            object instance;
            lock (registrations)
            {
                registrations.TryGetValue(typeof(T), out instance);
            }

            Contract.Assert(instance != null, "No instance of {0} is registered", typeof(T).Name);
            return (T)instance;
        }
    }
}
