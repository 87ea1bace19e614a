/*
 * A ValueNode with value kind 5 that holds a uint. BoxedValue(object) converts the given value with
 * Convert, and ConvertFrom takes the declared type and the boxed value of any other node.
 */
using System;

internal sealed class Int32Value : ValueNode
{
    private uint __value;
    public Int32Value()
    {
    }
    public uint GetValue()
    {
        return __value;
    }
    public void SetValue(uint value)
    {
        this.__value = value;
    }
    public override ValueNode Clone()
    {
        Int32Value duplicate = new Int32Value();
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
        this.SetValue(Convert.ToUInt32(value));
    }
    public override int Kind()
    {
        return 5;
    }
    public override ValueNode ConvertFrom(ValueNode source)
    {
        this.DeclaredType(source.DeclaredType());
        this.BoxedValue(source.BoxedValue());
        return this;
    }
}
