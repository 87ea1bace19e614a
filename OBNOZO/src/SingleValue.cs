/*
 * A ValueNode with value kind 13 that holds a float. BoxedValue(object) converts the given value with
 * Convert, and ConvertFrom takes the declared type and the boxed value of any other node.
 */
using System;

internal sealed class SingleValue : ValueNode
{
    private float __value;
    public SingleValue()
    {
    }
    public float GetValue()
    {
        return __value;
    }
    public void SetValue(float value)
    {
        this.__value = value;
    }
    public override ValueNode Clone()
    {
        SingleValue duplicate = new SingleValue();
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
        this.SetValue(Convert.ToSingle(value));
    }
    public override int Kind()
    {
        return 13;
    }
    public override ValueNode ConvertFrom(ValueNode source)
    {
        this.DeclaredType(source.DeclaredType());
        this.BoxedValue(source.BoxedValue());
        return this;
    }
}
