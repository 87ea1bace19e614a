/*
 * A LicenseStub value node with value kind 19 that holds an int.
 */
using System;

internal sealed class IntValue2 : LicenseStub
{
    private int __value;
    public IntValue2()
    {
    }
    public int GetValue()
    {
        return __value;
    }
    public void SetValue(int value)
    {
        this.__value = value;
    }
    public override object BoxedValue()
    {
        return this.GetValue();
    }
    public override void BoxedValue(object value)
    {
        this.SetValue(Convert.ToInt32(value));
    }
    public override int Kind()
    {
        return 19;
    }
    public override ValueNode ConvertFrom(ValueNode source)
    {
        this.DeclaredType(source.DeclaredType());
        int kind = source.Kind();
        // Only another kind-19 node can be assigned. Any other kind throws
        // ArgumentOutOfRangeException after the declared type has already been copied.
        if (kind == 19)
        {
            this.SetValue(((IntValue2)source).GetValue());
        }
        else
        {
            throw new ArgumentOutOfRangeException();
        }
        return this;
    }
    public override ValueNode Clone()
    {
        IntValue2 duplicate = new IntValue2();
        duplicate.SetValue(this.__value);
        duplicate.DeclaredType(this.DeclaredType());
        return duplicate;
    }
}
