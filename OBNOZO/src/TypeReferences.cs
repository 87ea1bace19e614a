/*
 * Holds shared type handles and a generic-definition test.
 */
using System;

internal static class TypeReferences
{
    public static readonly Type CollectionType;
    public static readonly Type GenericTypeDefinition;
    public static readonly Type ItemType;
    public static readonly Type TaskType;

    public static bool IsGenericTypeOf(Type type)
    {
        // IsGenericType is checked first because GetGenericTypeDefinition throws on non-generic
        // types.
        return (type.IsGenericType && type.GetGenericTypeDefinition() == GenericTypeDefinition);
    }
}
