/*
 * Declares a ValueNode subtype with an Array field and an empty constructor.
 */
using System;

internal sealed class ArrayVariant : ValueNode
{
    Array value;
    public ArrayVariant()
    {

    }
}
