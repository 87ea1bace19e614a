/*
 * Provides small queries on arrays and lists, each of which throws ArgumentNullException, with no
 * parameter name, when the collection is null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// OBNOZO's own helper class
/// </summary>
[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
internal static class ArrayHelpers
{
    internal static T FirstOrDefaultValue<T>(T[] collection)
    {
        #region Preconditions
        if (collection == null)
        {
            throw new ArgumentNullException();
        }
        #endregion

        // An empty array and an array whose first element is default(T), such as null or 0, give
        // the same result.
        return collection.Length == 0 ? default(T) : collection[0];
    }

    internal static bool HasItems<T>(List<T> collection)
    {
        #region Preconditions

        if (collection == null)
        {
            throw new ArgumentNullException();
        }

        #endregion

        return collection.Count != 0;
    }

    internal static bool HasElements<T>(T[] t1)
    {
        #region Preconditions

        if (t1 == null)
        {
            throw new ArgumentNullException();
        }

        #endregion

        return t1.Length != 0;
    }
}
