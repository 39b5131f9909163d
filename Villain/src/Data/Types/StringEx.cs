/*
 * Cuts a string to at most maxLength characters, passing null or empty input back unchanged.
 */
using System;

namespace Villain.Data.Types
{
    public static class StringEx
    {
        public static string Truncate(this string value, int maxLength)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }

            return value.Substring(0, Math.Min(value.Length, maxLength));
        }
    }
}
