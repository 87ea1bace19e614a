/*
 * A ValueNode with value kind 22 that wraps a value of any type, handed out by GetInnerValue.
 * ConvertFrom takes the declared type and the boxed value of any other node.
 */
using System;

internal sealed class ValueWrapper : ValueNode
{
    private object __value;
    public ValueWrapper()
    {
    }
    public object GetInnerValue()
    {
        return __value;
    }
    public void SetInnerValue(object value)
    {
        this.__value = value;
    }
    public override ValueNode Clone()
    {
        ValueWrapper duplicate = new ValueWrapper();
        duplicate.SetInnerValue(this.__value);
        duplicate.DeclaredType(this.DeclaredType());
        return duplicate;
    }
    public override object BoxedValue()
    {
        return this.GetInnerValue();
    }
    public override void BoxedValue(object value)
    {
        this.SetInnerValue(value);
    }
    public override int Kind()
    {
        return 22;
    }
    public override ValueNode ConvertFrom(ValueNode source)
    {
        this.DeclaredType(source.DeclaredType());
        this.SetInnerValue(source.BoxedValue());
        return this;
    }
}
