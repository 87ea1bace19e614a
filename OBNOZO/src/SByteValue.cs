/*
 * A ValueNode with value kind 23 that holds an sbyte. BoxedValue(object) converts the given value with
 * Convert, and ConvertFrom takes the declared type and the boxed value of any other node.
 */
using System;

internal sealed class SByteValue : ValueNode
{
    private sbyte __value;
    public SByteValue()
    {
    }
    public sbyte GetValue()
    {
        return __value;
    }
    public void SetValue(sbyte value)
    {
        this.__value = value;
    }
    public override ValueNode Clone()
    {
        SByteValue duplicate = new SByteValue();
        duplicate.SetValue(this.__value);
        duplicate.DeclaredType(this.DeclaredType());
        return duplicate;
    }
    public override object BoxedValue()
    {
        return this.GetValue();
    }
    public override void BoxedValue(object value)
    {
        this.SetValue(Convert.ToSByte(value));
    }
    public override int Kind()
    {
        return 23;
    }
    public override ValueNode ConvertFrom(ValueNode source)
    {
        this.DeclaredType(source.DeclaredType());
        this.BoxedValue(source.BoxedValue());
        return this;
    }
}
