/*
 * Searches every non-GAC assembly loaded in the current AppDomain for public methods that carry
 * TAttribute directly, pairing each method with its attribute. The query is lazy, so it runs again
 * on each enumeration and sees only the assemblies loaded by then.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Villain.Reflection
{
    public static class Reflector
    {
        /// <summary>
        /// Gets methods with a matching attribute.
        /// </summary>
        /// <typeparam name="TAttribute">Attribute to match in the method.</typeparam>
        /// <returns>Enumerable with the queried methods</returns>
        public static IEnumerable<MethodByAttribute> FindMethodsByAttribute<TAttribute>() where TAttribute : Attribute
        {
            return AppDomain.CurrentDomain.GetAssemblies()
                .Where(assembly => !assembly.GlobalAssemblyCache)
                .SelectMany(assembly => assembly.GetTypes())
                .SelectMany(type => type.GetMethods())
                .Select(method => new
                {
                    method = method,
                    attribute = Attribute.GetCustomAttribute(method, typeof(TAttribute), false) as TAttribute
                })
                .Where(e => e.attribute != null)
                .Select(e => new MethodByAttribute(e.attribute, e.method));
        }
    }
}
