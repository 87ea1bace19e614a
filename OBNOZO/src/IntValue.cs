/*
 * Holds a 32-bit integer node of kind 17 in the ValueNode family, with conversions from boxed
 * values and from other node kinds. SetBoxedValue casts the common numeric types explicitly and
 * leaves every other type to Convert.ToInt32. ConvertFrom switches on the source's kind and casts the
 * source to its concrete class before reading it.
 */
using System;

internal sealed class IntValue : ValueNode {
    private int m_value;

    public IntValue() {
    }

    public int Value { 
        get { return m_value; } 
        set { m_value = value; }
    }

    public override object BoxedValue() {
        return Value;
    }

    /// <summary>
    /// Explicit casts truncate instead of rounding, and in an unchecked context they wrap on
    /// overflow: a boxed double 2.9 becomes 2, and a boxed long 4294967297 becomes 1. Every other
    /// type, including int and string, goes through Convert.ToInt32, which checks range, and a null
    /// value gives 0.
    /// </summary>
    public override void BoxedValue(object value) {
        if (value is long) {
            Value = (int)(long)value;
            return;
        }
        if (value is ushort) {
            Value = (int)(ushort)value;
            return;
        }
        if (value is uint) {
            Value = (int)(uint)value;
            return;
        }
        if (value is ulong) {
            Value = (int)(ulong)value;
            return;
        }
        if (value is float) {
            Value = (int)(float)value;
            return;
        }
        if (value is double) {
            Value = (int)(double)value;
            return;
        }
        Value = Convert.ToInt32(value);
    }

    public override ValueNode Clone() {
        IntValue deepCopy = new IntValue();
        deepCopy.Value = m_value;
        deepCopy.DeclaredType(DeclaredType());
        return deepCopy;
    }

    public override int Kind() {
        return 17;
    }

    public override ValueNode ConvertFrom(ValueNode other) {
        this.DeclaredType(other.DeclaredType());

        // Most sources are converted with explicit casts, which drop fractional parts and do not
        // check range. Kinds 11, 16 and 22 use Convert.ToInt32 instead, which checks range and
        // throws OverflowException.
        switch (other.Kind()) {
            case 0:
                // Convert.ToByte turns true into 1 and false into 0.
                this.Value = (int)Convert.ToByte(((BooleanValue)other).Flag);
                break;
            case 15:
                this.Value = (int)((ByteValue)other).Value();
                break;
            case 14:
                this.Value = (int)((Int16Variant)other).GetValue();
                break;
            case 17:
                this.Value = ((IntValue)other).Value;
                break;
            case 23:
                this.Value = (int)((SByteValue)other).GetValue();
                break;
            case 10:
                this.Value = (int)((UShortValue)other).GetValue();
                break;
            case 11:
                this.Value = Convert.ToInt32(((LongVariant)other).GetValue());
                break;
            case 16:
                this.Value = Convert.ToInt32((object)((DateTimeValue)other).GetValue());
                break;
            case 22:
                this.Value = Convert.ToInt32(((ValueWrapper)other).GetInnerValue());
                break;
            case 4:
                this.Value = (int)((IntPtrValue)other).Value;
                break;
            case 8:
                this.Value = (int)(uint)((NativeUIntValue)other).GetValue();
                break;
            case 20:
                this.Value = (int)((DoubleValue)other).GetValue();
                break;
            case 13:
                this.Value = (int)((SingleValue)other).GetValue();
                break;
            case 3:
                this.Value = (int)((UInt64Value)other).Value();
                break;
            case 5:
                this.Value = (int)((Int32Value)other).GetValue();
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }

        return this;
    }
}
