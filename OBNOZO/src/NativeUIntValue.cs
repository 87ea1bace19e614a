/*
 * A ValueNode with value kind 8 that holds a UIntPtr. ConvertFrom reads the source's kind number, casts
 * the source to the matching class and converts its value to UIntPtr. Clone builds a new node with
 * the same value and declared type.
 */
using System;

internal sealed class NativeUIntValue : ValueNode
{
    private UIntPtr __value;
    public NativeUIntValue()
    {
    }
    public UIntPtr GetValue()
    {
        return __value;
    }
    public void SetValue(UIntPtr value)
    {
        this.__value = value;
    }
    public override ValueNode Clone()
    {
        NativeUIntValue duplicate = new NativeUIntValue();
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
        this.SetValue((UIntPtr)value);
    }
    public override int Kind()
    {
        return 8;
    }
    public override ValueNode ConvertFrom(ValueNode source)
    {
        // The declared type is copied before the switch, so a source of an unlisted kind still changes this
        // node's declared type before the exception is thrown.
        this.DeclaredType(source.DeclaredType());
        switch (source.Kind())
        {
            case 8:
                this.SetValue(((NativeUIntValue)source).GetValue());
                break;
            case 15:
                this.SetValue((System.UIntPtr)(uint)((ByteValue)source).Value());
                break;
            case 17:
                // In a 32-bit process, converting a ulong above uint.MaxValue to UIntPtr throws
                // OverflowException, and this applies to every case here that goes through ulong.
                this.SetValue((System.UIntPtr)(ulong)((IntValue)source).Value);
                break;
            case 10:
                this.SetValue((System.UIntPtr)(uint)((UShortValue)source).GetValue());
                break;
            case 5:
                this.SetValue((System.UIntPtr)((Int32Value)source).GetValue());
                break;
            case 11:
                this.SetValue((System.UIntPtr)(ulong)((LongVariant)source).GetValue());
                break;
            case 3:
                this.SetValue((System.UIntPtr)((UInt64Value)source).Value());
                break;
            case 22:
                this.SetValue((UIntPtr)((ValueWrapper)source).GetInnerValue());
                break;
            case 20:
                this.SetValue((System.UIntPtr)(ulong)((DoubleValue)source).GetValue());
                break;
            case 16:
                this.SetValue(new System.UIntPtr(System.Convert.ToUInt64(((DateTimeValue)source).GetValue())));
                break;
            case 13:
                this.SetValue((System.UIntPtr)(ulong)((SingleValue)source).GetValue());
                break;
            default:
                // Only the eleven kinds listed are accepted; any other, such as 19, throws.
                throw new System.ArgumentOutOfRangeException();
        }
        return this;
    }
}
