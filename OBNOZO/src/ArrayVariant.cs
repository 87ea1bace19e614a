/*
 * A ValueNode with value kind 6 that holds an Array; ConvertFrom takes the boxed value of another node.
 */
using System;

internal sealed class ArrayVariant : ValueNode
{
    Array value;
    public ArrayVariant()
    {

    }
    public override object BoxedValue()
    {
        return value;
    }
    public override void BoxedValue(object value)
    {
        this.value = (Array)value;
    }
    public override int Kind()
    {
        return 6;
    }
    public override ValueNode ConvertFrom(ValueNode source)
    {
        DeclaredType(source.DeclaredType());
        BoxedValue(source.BoxedValue());
        return this;
    }
    public override ValueNode Clone()
    {
        ArrayVariant copy = new ArrayVariant();
        copy.value = value;
        copy.DeclaredType(DeclaredType());
        return copy;
    }
}
