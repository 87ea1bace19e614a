/*
 * Holds a native-sized signed integer node of kind 4 in the ValueNode family. SetBoxedValue only
 * unboxes, so it needs a boxed IntPtr. ConvertFrom switches on the source's kind and converts each
 * source to IntPtr, routing small types through int and wide ones through long.
 */
using System;

internal sealed class IntPtrValue : ValueNode {
    private IntPtr m_value;

    public IntPtrValue() {
    }

    public IntPtr Value { 
        get { return m_value; } 
        set { m_value = value; }
    }

    public override ValueNode Clone() {
        IntPtrValue deepCopy = new IntPtrValue();
        deepCopy.Value = m_value;
        deepCopy.DeclaredType(DeclaredType());
        return deepCopy;
    }

    public override object BoxedValue() {
        return Value;
    }

    /// <summary>
    /// Unboxing needs a boxed IntPtr exactly: a boxed int throws InvalidCastException, and null
    /// throws NullReferenceException.
    /// </summary>
    public override void BoxedValue(object value) {
        Value = (IntPtr)value;
    }

    public override int Kind() {
        return 4;
    }

    public override ValueNode ConvertFrom(ValueNode other) {
        this.DeclaredType(other.DeclaredType());

        // The long-to-IntPtr conversions throw OverflowException in a 32-bit process when the
        // value does not fit, and fractional doubles are truncated before that.
        switch (other.Kind()) {
            case 4:
                this.Value = ((IntPtrValue)other).Value;
                break;
            case 15:
                this.Value = (IntPtr)(int)((ByteValue)other).Value();
                break;
            case 14:
                this.Value = (IntPtr)(int)((Int16Variant)other).GetValue();
                break;
            case 17:
                this.Value = (IntPtr)((IntValue)other).Value;
                break;
            case 23:
                this.Value = (IntPtr)(int)((SByteValue)other).GetValue();
                break;
            case 10:
                this.Value = (IntPtr)(int)((UShortValue)other).GetValue();
                break;
            case 5:
                this.Value = (IntPtr)(long)((Int32Value)other).GetValue();
                break;
            case 11:
                this.Value = (IntPtr)((LongVariant)other).GetValue();
                break;
            case 3:
                this.Value = (IntPtr)(long)((UInt64Value)other).Value();
                break;
            case 22:
                // This unboxes the wrapper's inner value, so it must already be a boxed IntPtr.
                this.Value = (IntPtr)((ValueWrapper)other).GetInnerValue();
                break;
            case 20:
                this.Value = (IntPtr)(long)((DoubleValue)other).GetValue();
                break;
            case 16:
                this.Value = new IntPtr(Convert.ToInt64((object)((DateTimeValue)other).GetValue()));
                break;
            case 13:
                this.Value = (IntPtr)(long)((SingleValue)other).GetValue();
                break;
            // Unlike BooleanValue and IntValue, this accepts kind 1, a MethodBaseHolder, and
            // assigns its Value directly.
            case 1:
                MethodBaseHolder converted = (MethodBaseHolder)other;
                this.Value = converted.GetFunctionPointer();
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }

        return this;
    }
}
