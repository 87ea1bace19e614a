/*
 * Takes apart and rebuilds reflection types built from array, by-reference and pointer layers
 * around a base type. GetTypeModifiers records the layers as IndexPair codes: 0 for an array with
 * its rank, 1 for by-reference and 2 for pointer. ApplyTypeModifiers pops those codes to wrap a
 * base type again, so the two round-trip. ParseTypeModifiers builds codes 1 and 2 from trailing
 * suffixes of a type name.
 */
using System;

internal static class TypeHelpers
{
    public static Type GetRootElementType(Type type)
    {
        if (type.IsByRef || type.IsArray || type.IsPointer)
        {
            // Strips every layer recursively, so both ref int[] and int*[] give int.
            return GetRootElementType(type.GetElementType());
        }
        return type;
    }

    public static Type UnwrapElementType(Type type)
    {
        // Removes at most one layer and never an array layer, so int* gives int, int** gives int*,
        // and int[] stays int[].
        if (type.HasElementType && !type.IsArray)
        {
            type = type.GetElementType();
        }
        return type;
    }

    public static ElementStack<IndexPair> GetTypeModifiers(Type type)
    {
        // For ref int[] this pushes {1}, then {0, 1}, then stops at int, which leaves the array
        // code on top.
        ElementStack<IndexPair> modifiers = new ElementStack<IndexPair>();
        Type current = type;
        while (true)
        {
            if (current.IsArray)
            {
                modifiers.Push(new IndexPair { First = 0, Second = current.GetArrayRank() });
            }
            else if (current.IsByRef)
            {
                modifiers.Push(new IndexPair { First = 1 });
            }
            else if (current.IsPointer)
            {
                modifiers.Push(new IndexPair { First = 2 });
            }
            else
            {
                break;
            }
            current = current.GetElementType();
        }
        return modifiers;
    }

    public static ElementStack<IndexPair> ParseTypeModifiers(string typeName)
    {
        string remaining = typeName;
        ElementStack<IndexPair> modifiers = new ElementStack<IndexPair>();
        while (true)
        {
            if (remaining.EndsWith(EncodedStringLoader.DecryptString(2070510141), StringComparison.Ordinal))
            {
                modifiers.Push(new IndexPair { First = 1 });
                // Each match removes exactly one character from the end. The last suffix is pushed
                // first, so it becomes the outermost layer when applied.
                remaining = remaining.Substring(0, remaining.Length - 1);
            }
            else if (remaining.EndsWith(EncodedStringLoader.DecryptString(2070510133), StringComparison.Ordinal))
            {
                modifiers.Push(new IndexPair { First = 2 });
                remaining = remaining.Substring(0, remaining.Length - 1);
            }
            else
            {
                break;
            }
        }
        return modifiers;
    }

    public static Type ApplyTypeModifiers(Type type, ElementStack<IndexPair> modifiers)
    {
        Type result = type;
        while (modifiers.Count > 0)
        {
            // The innermost layer is popped first, so for the stack above, int becomes int[] and
            // then ref int[].
            IndexPair modifier = modifiers.Pop();
            switch (modifier.First)
            {
                case 0:
                    // MakeArrayType(1) would make the multidimensional rank-1 type int[*], not the
                    // vector int[], although GetArrayRank reports 1 for both. Rank 1 therefore
                    // uses the parameterless form.
                    if (modifier.Second == 1)
                    {
                        result = result.MakeArrayType();
                    }
                    else
                    {
                        result = result.MakeArrayType(modifier.Second);
                    }
                    break;
                case 1:
                    result = result.MakeByRefType();
                    break;
                case 2:
                    result = result.MakePointerType();
                    break;
            }
        }
        return result;
    }
}
