using System;
using System.Reflection;

namespace Villain.Reflection
{
    /// <summary>
    /// Pairs a found method with the attribute instance that matched it, so callers can read
    /// attribute properties without reflecting again.
    /// </summary>
    public class MethodByAttribute
    {
        public Attribute Attribute;
        public MethodInfo MethodInfo;

        /// <summary>
        /// Construct a new class with a given method and its attribute.
        /// </summary>
        public MethodByAttribute(Attribute attribute, MethodInfo methodInfo)
        {
            Attribute = attribute;
            MethodInfo = methodInfo;
        }
    }
}
