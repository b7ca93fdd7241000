using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace CrossCutting.Extensions
{
    /// <summary>
    /// Reflection helpers used to scan assemblies in the Ioc process.
    /// </summary>
    public static class ReflectionExtensions
    {
        /// <summary>
        /// Gets the types of an assembly that match a predicate.
        /// </summary>
        /// <param name="assembly">Assembly to be scanned.</param>
        /// <param name="predicate">Condition that the types must match.</param>
        /// <returns>The matching types.</returns>
        public static IEnumerable<Type> GetTypes(this Assembly assembly, Func<Type, bool> predicate) =>
            assembly.GetTypes().Where(predicate);

        /// <summary>
        /// Finds the first type of an assembly that matches a predicate.
        /// </summary>
        /// <param name="assembly">Assembly to be scanned.</param>
        /// <param name="predicate">Condition that the type must match.</param>
        /// <returns>The first matching type, or null when none matches.</returns>
        public static Type? FindType(this Assembly assembly, Func<Type, bool> predicate) =>
            assembly.GetTypes().FirstOrDefault(predicate);

        /// <summary>
        /// Tells whether a type is or implements a form of a generic interface definition.
        /// </summary>
        /// <param name="type">Type to be checked.</param>
        /// <param name="genericInterface">Generic interface definition.</param>
        /// <returns>True when the type or one of its interfaces is a form of the definition.</returns>
        public static bool ImplementsGenericInterface(this Type type, Type genericInterface) =>
            type.GetInterfaces()
                .Append(type)
                .Any(i => i.IsGenericType && i.GetGenericTypeDefinition() == genericInterface);
    }
}
