/*
 * Re-parses an enum value from its own name and casts the result to T.
 */
using System;

namespace Villain.Data
{
    public static class EnumEx
    {
        public static T GetValue<T>(this Enum value)
        {
            return (T)Enum.Parse(value.GetType(), value.ToString());
        }
    }
}
