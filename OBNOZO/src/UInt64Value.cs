/*
 * Holds one unsigned 64-bit value and converts into it from boxed objects or other value nodes, in
 * the same way as the other numeric nodes. Negative signed inputs are cast without checking, so
 * they wrap to large values instead of failing, while the Convert.ToUInt64 fallbacks reject
 * out-of-range input.
 */
using System;

/// <summary>
/// Provides a value.
/// </summary>
internal sealed class UInt64Value : ValueNode
{
    #region Fields

    /// <summary>
    /// Holds the data.
    /// </summary>
    private ulong data;

    #endregion

    #region Properties

    /// <summary>
    /// Gets the data.
    /// </summary>
    /// <returns> The data. </returns>
    public ulong Value()
    {
        return this.data;
    }

    /// <summary>
    /// Sets the data.
    /// </summary>
    /// <param name="data"> The data. </param>
    public void Value(ulong data)
    {
        this.data = data;
    }
    #endregion

    #region Public Methods

    /// <summary>
    /// Gets the value represented.
    /// </summary>
    /// <returns> The value. </returns>
    public override object BoxedValue()
    {
        return this.Value();
    }

    /// <summary>
    /// Sets the value represented.
    /// </summary>
    /// <param name="obj"> The object. </param>
    public override void BoxedValue(object obj)
    {
        if (obj is short)
        {
            // Example: a boxed short -1 becomes 18446744073709551615, because the unchecked cast
            // sign-extends and then reads the bits as unsigned.
            this.Value((ulong)(short)obj);
        }
        else if (obj is int)
        {
            this.Value((ulong)(int)obj);
        }
        else if (obj is long)
        {
            this.Value((ulong)(long)obj);
        }
        else if (obj is float)
        {
            // The fraction is cut off toward zero, so 7.8f becomes 7.
            this.Value((ulong)(float)obj);
        }
        else if (obj is double)
        {
            this.Value((ulong)(double)obj);
        }
        else
        {
            // Unsigned and other types, such as ushort, uint, byte, decimal, bool or numeric
            // strings, fall through to Convert.ToUInt64, which throws OverflowException for
            // negatives and returns 0 for null.
            this.Value(Convert.ToUInt64(obj));
        }
    }

    /// <summary>
    /// Deep clones this object.
    /// </summary>
    /// <returns> A new instance that is a deep clone of this object. </returns>
    public override ValueNode Clone()
    {
        UInt64Value cloned = new UInt64Value();
        cloned.Value(this.data);
        cloned.DeclaredType(this.DeclaredType());
        return cloned;
    }

    /// <summary>
    /// Gets the kind of the value represented.
    /// </summary>
    /// <returns> The kind. </returns>
    public override int Kind()
    {
        // 3 is the kind code the ConvertFrom switches use to recognise a UInt64Value.
        return 3;
    }

    /// <summary>
    /// Converts from some other value.
    /// </summary>
    /// <param name="other"> The other value. </param>
    /// <returns> This instance. </returns>
    public override ValueNode ConvertFrom(ValueNode other)
    {
        // The declared type is copied before the switch, so it changes even when the kind is not
        // handled.
        this.DeclaredType(other.DeclaredType());
        switch (other.Kind())
        {
            // The bool first becomes the byte 1 or 0, which then widens to ulong implicitly.
            case 0: this.Value(Convert.ToByte(((BooleanValue)other).Flag)); break;
            // Byte and ushort sources widen without a cast, since every value fits.
            case 15: this.Value(((ByteValue)other).Value()); break;
            case 14: this.Value((ulong)((Int16Variant)other).GetValue()); break;
            case 17: this.Value((ulong)((IntValue)other).Value); break;
            case 23: this.Value((ulong)((SByteValue)other).GetValue()); break;
            case 10: this.Value(((UShortValue)other).GetValue()); break;
            case 5: this.Value((ulong)((Int32Value)other).GetValue()); break;
            case 11: this.Value((ulong)((LongVariant)other).GetValue()); break;
            case 3: this.Value(((UInt64Value)other).Value()); break;
            case 16: this.Value(Convert.ToUInt64((object)((DateTimeValue)other).GetValue())); break;
            case 22: this.Value(Convert.ToUInt64(((ValueWrapper)other).GetInnerValue())); break;
            // The native value is taken as long and then read as unsigned, so a negative value
            // wraps.
            case 4: this.Value((ulong)(long)((IntPtrValue)other).Value); break;
            case 8: this.Value((ulong)((NativeUIntValue)other).GetValue()); break;
            case 20: this.Value((ulong)((DoubleValue)other).GetValue()); break;
            case 13: this.Value((ulong)((SingleValue)other).GetValue()); break;
            // Kind codes without a case throw ArgumentOutOfRangeException.
            default: throw new ArgumentOutOfRangeException();
        }

        return this;
    }

    #endregion
}
