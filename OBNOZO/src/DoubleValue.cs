/*
 * A ValueNode with value kind 20 that holds a double. BoxedValue(object) converts the given value with
 * Convert, and ConvertFrom takes the declared type and the boxed value of any other node.
 */
using System;

internal sealed class DoubleValue : ValueNode
{
    private double __value;
    public DoubleValue()
    {
    }
    public double GetValue()
    {
        return __value;
    }
    public void SetValue(double value)
    {
        this.__value = value;
    }
    public override ValueNode Clone()
    {
        DoubleValue duplicate = new DoubleValue();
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
        this.SetValue(Convert.ToDouble(value));
    }
    public override int Kind()
    {
        return 20;
    }
    public override ValueNode ConvertFrom(ValueNode source)
    {
        this.DeclaredType(source.DeclaredType());
        this.BoxedValue(source.BoxedValue());
        return this;
    }
}
