/*
 * A ValueNode with value kind 16 that holds a DateTime. BoxedValue(object) converts the given value with
 * Convert, and ConvertFrom takes the declared type and the boxed value of any other node.
 */
using System;

internal sealed class DateTimeValue : ValueNode
{
    private DateTime __value;
    public DateTimeValue()
    {
    }
    public DateTime GetValue()
    {
        return __value;
    }
    public void SetValue(DateTime value)
    {
        this.__value = value;
    }
    public override ValueNode Clone()
    {
        DateTimeValue duplicate = new DateTimeValue();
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
        this.SetValue(Convert.ToDateTime(value));
    }
    public override int Kind()
    {
        return 16;
    }
    public override ValueNode ConvertFrom(ValueNode source)
    {
        this.DeclaredType(source.DeclaredType());
        this.BoxedValue(source.BoxedValue());
        return this;
    }
}
