/*
 * Argument checks for the command-line classes; each throws the matching argument exception with
 * the given parameter name.
 */
using System;

internal static class ArgumentGuard
{
    public static void RequireNotNull(object value, string paramName)
    {
        if (value == null)
        {
            throw new ArgumentNullException(paramName);
        }
    }

    public static void RequireNotEmpty(string value, string paramName)
    {
        RequireNotNull(value, paramName);
        if (value.Length == 0)
        {
            throw new ArgumentException(paramName);
        }
    }

    public static void RequireNonEmptyArray<T>(T[] value, string paramName)
    {
        RequireNotNull(value, paramName);
        if (value.Length == 0)
        {
            throw new ArgumentOutOfRangeException(paramName);
        }
    }
}
