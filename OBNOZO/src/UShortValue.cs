/*
 * A ValueNode with value kind 10 that holds a ushort. BoxedValue(object) converts the given value with
 * Convert, and ConvertFrom takes the declared type and the boxed value of any other node.
 */
using System;

internal sealed class UShortValue : ValueNode
{
    private ushort __value;
    public UShortValue()
    {
    }
    public ushort GetValue()
    {
        return __value;
    }
    public void SetValue(ushort value)
    {
        this.__value = value;
    }
    public override ValueNode Clone()
    {
        UShortValue duplicate = new UShortValue();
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
        this.SetValue(Convert.ToUInt16(value));
    }
    public override int Kind()
    {
        return 10;
    }
    public override ValueNode ConvertFrom(ValueNode source)
    {
        this.DeclaredType(source.DeclaredType());
        this.BoxedValue(source.BoxedValue());
        return this;
    }
}
