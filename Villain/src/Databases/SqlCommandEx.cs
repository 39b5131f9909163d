/*
 * Reads a named parameter of a SqlCommand into a value type T, giving default(T) when the
 * parameter is missing or holds DBNull.
 */
using System;
using System.Data.SqlClient;

namespace Villain.Databases
{
    public static class SqlCommandEx
    {
        public static void TryParse<T>(this SqlCommand sqlCommand, string parameterName, out T value) where T : struct, IComparable, IFormattable, IConvertible, IComparable<T>, IEquatable<T>
        {
            if (!sqlCommand.Parameters.Contains(parameterName) || sqlCommand.Parameters[parameterName].Value == DBNull.Value)
            {
                value = default(T);
            }
            else
            {
                // This is an unboxing cast, so the stored type must be exactly T; an int read as
                // long throws InvalidCastException.
                value = (T)sqlCommand.Parameters[parameterName].Value;
            }
        }
    }
}
